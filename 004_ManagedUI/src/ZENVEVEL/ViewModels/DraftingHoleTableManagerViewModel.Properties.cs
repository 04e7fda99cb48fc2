/*
 * Exposes three enum settings of the hole table manager as view-model properties. Reads and writes
 * go straight to the manager as int values, and the view learns of changes only through native
 * observers. ObserveEnumValues creates one observer per value, each raising PropertyChanged for
 * its own property name. It then registers DestroyEnumObservers as a property destroyer, which
 * deletes those observers.
 */
using MCCoreBase.ViewModels.Entity;
using ManagedUI.Interop;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class DraftingHoleTableManagerViewModel
    {
        private unsafe NativeLayouts.ManagedObserver* m_pAlignLabelToObserver;

        private unsafe NativeLayouts.ManagedObserver* m_pDisplaySizeAsObserver;

        private unsafe NativeLayouts.ManagedObserver* m_pGenerateListByObserver;

        /// <summary>
        /// Read and set on the manager; its change comes back through the observer.
        /// </summary>
        public unsafe LabelAlignment AlignLabelTo
        {
            get
            {
                return (LabelAlignment)RawNativeModel->GetAlignLabelTo()->GetValue();
            }
            set
            {
                // The setter raises nothing itself; PropertyChanged for AlignLabelTo arrives
                // through its observer once the manager's value model reports the change.
                RawNativeModel->GetAlignLabelTo()->SetValue((int)value);
            }
        }

        public unsafe SizeDimension DisplaySizeAs
        {
            get
            {
                return (SizeDimension)RawNativeModel->GetDisplaySizeAs()->GetValue();
            }
            set
            {
                RawNativeModel->GetDisplaySizeAs()->SetValue((int)value);
            }
        }

        public unsafe ListMethod GenerateListBy
        {
            get
            {
                return (ListMethod)RawNativeModel->GetGenerateListBy()->GetValue();
            }
            set
            {
                RawNativeModel->GetGenerateListBy()->SetValue((int)value);
            }
        }

        /// <summary>
        /// Observers of the three enum values, each raising its property; released with the
        /// properties.
        /// </summary>
        private unsafe void ObserveEnumValues(IDraftingHoleTableManager* manager)
        {
            m_pAlignLabelToObserver = global::Module1.ObserveModel(&manager->GetAlignLabelTo()->Model, () => RaisePropertyChanged("AlignLabelTo"));
            m_pDisplaySizeAsObserver = global::Module1.ObserveModel(&manager->GetDisplaySizeAs()->Model, () => RaisePropertyChanged("DisplaySizeAs"));
            m_pGenerateListByObserver = global::Module1.ObserveModel(&manager->GetGenerateListBy()->Model, () => RaisePropertyChanged("GenerateListBy"));
            // Registration comes after all three observers are created, so whenever this destroyer
            // is registered, the fields it deletes are already set.
            RegisterPropertyDestroyer(DestroyEnumObservers);
        }

        private unsafe void DestroyEnumObservers()
        {
            // Each observer is deleted and its field nulled, so no pointer to a deleted observer
            // stays in this view model.
            global::Module1.DeleteObserver(m_pAlignLabelToObserver);
            m_pAlignLabelToObserver = null;
            global::Module1.DeleteObserver(m_pDisplaySizeAsObserver);
            m_pDisplaySizeAsObserver = null;
            global::Module1.DeleteObserver(m_pGenerateListByObserver);
            m_pGenerateListByObserver = null;
        }

    }
}
