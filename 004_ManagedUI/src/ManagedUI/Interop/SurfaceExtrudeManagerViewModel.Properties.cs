namespace ZENVEVEL.ViewModels
{
    partial class SurfaceExtrudeManagerViewModel
    {
        /// <summary>
        /// The manager's extrude axis direction; SetExtrudeAxisDirectionCommand sets it by name.
        /// </summary>
        public unsafe AxisDirection ExtrudeAxisDirection
        {
            get
            {
                return (AxisDirection)RawNativeModel->GetExtrudeAxisDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetExtrudeAxisDirection()->SetValue((int)value);
                RaisePropertyChanged("ExtrudeAxisDirection");
            }
        }

        /// <summary>
        /// The manager's extrude direction; SetDirectionCommand sets it by name.
        /// </summary>
        public unsafe ExtrudeDirection Direction
        {
            get
            {
                return (ExtrudeDirection)RawNativeModel->GetDirection()->GetValue();
            }
            set
            {
                RawNativeModel->GetDirection()->SetValue((int)value);
                RaisePropertyChanged("Direction");
            }
        }
    }
}
