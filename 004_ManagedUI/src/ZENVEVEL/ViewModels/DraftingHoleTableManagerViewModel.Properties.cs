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
            m_pAlignLabelToObserver = global::Module1.NewObserver(&manager->GetAlignLabelTo()->Model, this, &OnAlignLabelToChanged);
            m_pDisplaySizeAsObserver = global::Module1.NewObserver(&manager->GetDisplaySizeAs()->Model, this, &OnDisplaySizeAsChanged);
            m_pGenerateListByObserver = global::Module1.NewObserver(&manager->GetGenerateListBy()->Model, this, &OnGenerateListByChanged);
            RegisterPropertyDestroyer(DestroyEnumObservers);
        }

        private unsafe void DestroyEnumObservers()
        {
            global::Module1.DeleteObserver(m_pAlignLabelToObserver);
            m_pAlignLabelToObserver = null;
            global::Module1.DeleteObserver(m_pDisplaySizeAsObserver);
            m_pDisplaySizeAsObserver = null;
            global::Module1.DeleteObserver(m_pGenerateListByObserver);
            m_pGenerateListByObserver = null;
        }

        private static unsafe void OnAlignLabelToChanged(IModelObserver* observer, IObservableModel* model)
        {
            ((DraftingHoleTableManagerViewModel)global::Module1.ReadObserverOwner(observer)).RaisePropertyChanged("AlignLabelTo");
        }

        private static unsafe void OnDisplaySizeAsChanged(IModelObserver* observer, IObservableModel* model)
        {
            ((DraftingHoleTableManagerViewModel)global::Module1.ReadObserverOwner(observer)).RaisePropertyChanged("DisplaySizeAs");
        }

        private static unsafe void OnGenerateListByChanged(IModelObserver* observer, IObservableModel* model)
        {
            ((DraftingHoleTableManagerViewModel)global::Module1.ReadObserverOwner(observer)).RaisePropertyChanged("GenerateListBy");
        }
    }
}
