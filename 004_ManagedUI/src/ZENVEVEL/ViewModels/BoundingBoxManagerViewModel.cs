/*
 * Declares the option sets for the bounding-box dialog: shape, cylinder axis, rectangular and
 * cylindrical origins, orientation and wrap method.
 */
namespace ZENVEVEL.ViewModels
{
    using System.Runtime.CompilerServices;
    using ManagedUI.Interop;


    public partial class BoundingBoxManagerViewModel : DialogViewModel25
    {
        /// <summary>
        /// RaisePropertyChanged compares Shape against these members to pick the open expander.
        /// </summary>
        public enum BoundingBoxShape
        {
            Rectangular,
            Cylindrical,
            Spherical,
            Wrap
        }

        /// <summary>
        /// Parsed by name or number, so reordering members changes what "4" (now TopCenter)
        /// selects.
        /// </summary>
        public enum RectangularOriginType
        {
            TopBackLeft,
            TopBackRight,
            TopFrontLeft,
            TopFrontRight,
            TopCenter,
            BottomBackLeft,
            BottomBackRight,
            BottomFrontLeft,
            BottomFrontRight,
            BottomCenter,
            TrueCenter
        }

        public enum CylinderAxis
        {
            X,
            Y,
            Z
        }

        public enum CylindricalOriginType
        {
            Top,
            Bottom,
            Center
        }

        public enum OrientationType
        {
            Cplane,
            Auto,
            Face,
            Manual
        }

        public enum WrapType
        {
            SilhouetteBoundary,
            MinVolume
        }
    }
}
