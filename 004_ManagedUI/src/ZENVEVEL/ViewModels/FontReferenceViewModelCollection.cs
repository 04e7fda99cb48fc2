/*
 * Typed collection of font reference view models built from a native IFontReferenceCollection
 * pointer, which is passed to the base as a NativeRecord066 pointer, optionally with a
 * ProxyWrapping delegate that creates each item.
 */
namespace ZENVEVEL.ViewModels {
    using ManagedUI;
    using ManagedUI.Interop;
    using System.Security;
    using System.Windows;
    using System.Windows.Controls;

    [System.Reflection.DefaultMemberAttribute("Item")]
    public class FontReferenceViewModelCollection : ManagedUI.Interop.NativeObservableCollection {
        public unsafe FontReferenceViewModelCollection(IFontReferenceCollection* input, ManagedUI.Interop.NativeObservableCollection.ProxyWrapping wrapping) : 
                base(((global::NativeRecord066*)(input)), wrapping, 0) {
        }
        public unsafe FontReferenceViewModelCollection(IFontReferenceCollection* input) : 
                base(((global::NativeRecord066*)(input))) {
        }
    }
}
