/*
 * Adds to the line placement view model a command that takes a name string and sets Value to the
 * matching LinePlacementMethod member. The command is created once in the constructor. Its setter
 * registers a destroyer with the base, so that release assigns null and disposes the command.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.Linq;

namespace ManagedUI.Interop
{
    /// <summary>
    /// an editable line placement method which can be assigned from its name.
    /// </summary>
    public class EditableItemBase
        : ManagedUI.Interop.EditableLinePlacementMethodBase
    {
    private System.Windows.Input.ICommand m_AssignValueCommand;

    /// <summary>
    /// The value is the host's; its assign command parses a name into it.
    /// </summary>
    public unsafe EditableItemBase(global::IWireframeLineParallelManager.IEditableLinePlacementMethod* value)
        : base(value)
    {
        AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
    }

    #region Commands
    [DisplayName("AssignValue")]
    public System.Windows.Input.ICommand AssignValueCommand
    {
        get { return m_AssignValueCommand; }

        private set
        {
            if (value != null)
            {
                // Each non-null assignment registers this setter, and the base's release later
                // calls it with null. A null assignment registers nothing further.
                this.RegisterCommandDestroyer(value_ =>
                {
                this.AssignValueCommand = value_;
                });
            }

            var oldValue = m_AssignValueCommand;

            // This is a reference comparison, so assigning the same command neither notifies nor
            // disposes.
            if (oldValue != value)
            {
                m_AssignValueCommand = value;
                this.RaisePropertyChanged("AssignValueCommand");

                // The old command is disposed only after listeners have been told of the new one.
                var disposable = oldValue as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }
    #endregion

    #region Accessor
    /// <summary>
    /// Replaces the base's field-backed Value with its own auto-property. Setting it raises no
    /// PropertyChanged.
    /// </summary>
    public override ZENVEVEL.Interop.WireframeLineParallelManagerViewModel.LinePlacementMethod Value { get; set; }
    #endregion

    private void OnAssignValueCommand(string value)
    {
        // Enum.Parse is case-sensitive here and throws on null or an unknown name. A numeric
        // string such as "5" parses even if no member has that value.
        Value = (ZENVEVEL.Interop.WireframeLineParallelManagerViewModel.LinePlacementMethod)Enum.Parse(
            typeof(ZENVEVEL.Interop.WireframeLineParallelManagerViewModel.LinePlacementMethod), value);
        GC.KeepAlive(this);
    }

    protected override void Dispose(
        [MarshalAs(UnmanagedType.U1)]bool disposing
        )
    {
    // Both branches forward the flag to the base unchanged.
    if(disposing)
    {
        try{}
        finally
        {
    base.Dispose(true);
        }
    }else
    {
    base.Dispose(false);
    }
    }
    }
}
