namespace ZENVEVEL.ViewModels
{
    partial class WireframeCreateLettersManagerViewModel
    {
        private LetterAlignment m_AlignLettersBy;

        /// <summary>
        /// Set by the EnumAlignLettersByCommand handler; raises PropertyChanged when the value changes.
        /// </summary>
        public LetterAlignment AlignLettersBy
        {
            get
            {
                return m_AlignLettersBy;
            }
            set
            {
                if (m_AlignLettersBy != value)
                {
                    m_AlignLettersBy = value;
                    RaisePropertyChanged("AlignLettersBy");
                }
            }
        }

        private ArcPlacement m_PositionOnArcBy;

        /// <summary>
        /// Set by the EnumPositionOnArcByCommand handler; raises PropertyChanged when the value changes.
        /// </summary>
        public ArcPlacement PositionOnArcBy
        {
            get
            {
                return m_PositionOnArcBy;
            }
            set
            {
                if (m_PositionOnArcBy != value)
                {
                    m_PositionOnArcBy = value;
                    RaisePropertyChanged("PositionOnArcBy");
                }
            }
        }
    }
}
