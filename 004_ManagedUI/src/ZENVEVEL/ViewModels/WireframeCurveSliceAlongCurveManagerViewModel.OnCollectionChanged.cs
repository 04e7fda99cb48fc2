/*
 * Declares four spacing choices as a nested enum with implicit values Distance 0, Number 1,
 * ChordHeight 2, Points 3.
 */
using ManagedUI.Interop;
using MCCoreBase.ViewModels.Entity;
using System;

namespace ZENVEVEL.ViewModels
{
    //Enum defining spacing methods
    public partial class WireframeCurveSliceAlongCurveManagerViewModel
    {
        public enum SpacingMethod
        {
            Distance,
            Number,
            ChordHeight,
            Points,
        };
    }
}
