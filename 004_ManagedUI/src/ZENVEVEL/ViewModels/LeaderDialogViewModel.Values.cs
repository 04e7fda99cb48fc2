namespace ZENVEVEL.ViewModels
{

    using CNCSoftware.MVVM.Commands;
    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Windows.Input;
    using ArrowheadStyle = ZENVEVEL.Interop.DraftingNoteManagerViewModel.ArrowheadStyle;
    using LeaderType = ZENVEVEL.Interop.DraftingNoteManagerViewModel.LeaderType;


    /// <summary>
    /// The values the leader view shows, which the first commit's ViewModel lacks: its method (the
    /// note dialog's leader type: Simple is two endpoints, Segmented is multi-segment), arrowhead
    /// style, width, height, maintain-ratio and fill, each read and set on the host's manager and
    /// released with the other properties.
    /// </summary>
    public partial class LeaderDialogViewModel
    {

        #region Fields

        private ICommand m_EnumMethodCommand;

        private EditableDoubleViewModel m_Width;

        private EditableDoubleViewModel m_Height;

        private EditableBoolViewModel m_MaintainRatio;

        private EditableBoolViewModel m_Fill;

        private unsafe NativeLayouts.ManagedObserver* m_pMethodObserver;

        private unsafe NativeLayouts.ManagedObserver* m_pStyleObserver;

        #endregion

        #region Properties

        /// <summary>Sets Method by the name its radio button passes.</summary>
        [DisplayName("EnumMethodCommand")]
        public ICommand EnumMethodCommand
        {
            get { return this.m_EnumMethodCommand; }
        }

        /// <summary>Read and set on the manager; its change comes back through the observer.</summary>
        public unsafe LeaderType Method
        {
            get { return (LeaderType)this.RawNativeModel->GetMethod()->GetValue(); }
            set { this.RawNativeModel->GetMethod()->SetValue((int)value); }
        }

        public unsafe ArrowheadStyle Style
        {
            get { return (ArrowheadStyle)this.RawNativeModel->GetStyle()->GetValue(); }
            set { this.RawNativeModel->GetStyle()->SetValue((int)value); }
        }

        public EditableDoubleViewModel Width
        {
            get { return this.m_Width; }
        }

        public EditableDoubleViewModel Height
        {
            get { return this.m_Height; }
        }

        public EditableBoolViewModel MaintainRatio
        {
            get { return this.m_MaintainRatio; }
        }

        public EditableBoolViewModel Fill
        {
            get { return this.m_Fill; }
        }

        #endregion

        #region Methods

        private unsafe void CreateValues(IDraftingLeaderManager* manager)
        {
            m_EnumMethodCommand = new DelegateCommand<string>(OnEnumMethodCommand);
            m_Width = new EditableDoubleViewModel(manager->GetWidth());
            m_Height = new EditableDoubleViewModel(manager->GetHeight());
            m_MaintainRatio = new EditableBoolViewModel(manager->GetMaintainRatio());
            m_Fill = new EditableBoolViewModel(manager->GetFill());
            m_pMethodObserver = global::Module1.ObserveModel(&manager->GetMethod()->Model, () => RaisePropertyChanged("Method"));
            m_pStyleObserver = global::Module1.ObserveModel(&manager->GetStyle()->Model, () => RaisePropertyChanged("Style"));
            RegisterPropertyDestroyer(DestroyValues);
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and throws ArgumentException for a name not in LeaderType.
        /// </summary>
        private void OnEnumMethodCommand(string value)
        {
            Method = (LeaderType)Enum.Parse(typeof(LeaderType), value);
        }

        /// <summary>
        /// Detaches the enum observers and disposes the editable values; the properties read null
        /// afterwards.
        /// </summary>
        private unsafe void DestroyValues()
        {
            m_InPropertyDestroyer = true;
            global::Module1.DeleteObserver(m_pMethodObserver);
            m_pMethodObserver = null;
            global::Module1.DeleteObserver(m_pStyleObserver);
            m_pStyleObserver = null;
            m_EnumMethodCommand = null;
            m_Width.Dispose();
            m_Width = null;
            m_Height.Dispose();
            m_Height = null;
            m_MaintainRatio.Dispose();
            m_MaintainRatio = null;
            m_Fill.Dispose();
            m_Fill = null;
            this.RaisePropertyChanged(string.Empty);
        }

        #endregion

    }

}
