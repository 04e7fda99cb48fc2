/*
 * A dialog view model for filleting one set of surfaces to another. It exposes editable radius,
 * trim, join and creation options, two surface reference collections, and commands for the dialog
 * to bind to. Each exposed value sits in a private field behind a read-only property, with a
 * matching Destroy…Property method that sets the inherited m_InPropertyDestroyer flag, clears the
 * field, raises PropertyChanged for it and only then disposes the old object. Because of that
 * order, bound views see null before the object behind them is torn down. Dispose only marks this
 * instance and passes every path on to the base class.
 */
namespace ZENVEVEL.ViewModels
{
	using MCCoreBase.ViewModels;
	using MCCoreBase.ViewModels.Entity;
	using ManagedUI.Interop;
	using System;
	using System.ComponentModel;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Input;
	
	public class SurfaceFilletToSurfacesManagerViewModel : DialogViewModel7
	{
		/// <summary>
		/// Backs SurfaceSet1 and is set to null by DestroySurfaceSet1Property; m_SurfaceSet2 below
		/// follows the same rule for SurfaceSet2.
		/// </summary>
		private EntityReferenceViewModelCollection m_SurfaceSet1;
		private EntityReferenceViewModelCollection m_SurfaceSet2;
		private EditableDoubleViewModel m_Radius;
		/// <summary>
		/// This field is typed as a string view model, unlike the double-valued m_Radius and
		/// m_DefaultRadius.
		/// </summary>
		private EditableStringViewModel m_MaxRadius;
		private EditableBoolViewModel m_CreateVariableFillet;
		private EditableDoubleViewModel m_DefaultRadius;
		private EditableBoolViewModel m_TrimSurface;
		/// <summary>
		/// This and the next field use the two nested view model types declared further down, not
		/// the shared editable types used by the other option fields.
		/// </summary>
		private EditableOriginalSurfaceMethodViewModel m_TrimActionAs;
		private EditableTrimSurfacesMethodViewModel m_TrimOptionAs;
		private EditableBoolViewModel m_JoinResults;
		private EditableDoubleViewModel m_JoinTolerance;
		private EditableBoolViewModel m_AutoPreview;
		private EditableBoolViewModel m_CreateFillet;
		private EditableBoolViewModel m_CreateCenter;
		private EditableBoolViewModel m_CreateRails;
		private EditableBoolViewModel m_FindMultiples;
		private EditableBoolViewModel m_FilletBothSides;
		private EditableBoolViewModel m_ExtendSurfaces;
		private EditableBoolViewModel m_RollOverEdges;
		private EditableBoolViewModel m_CreateChamfer;
		/// <summary>
		/// The command fields are typed as ICommand, so their destroy methods dispose them only
		/// when the concrete object also implements IDisposable.
		/// </summary>
		private ICommand m_RemoveSurfaces1Command;
		private ICommand m_SelectSurfaces1Command;
		private ICommand m_ReselectSurfaces1Command;
		private ICommand m_RemoveSurfaces2Command;
		private ICommand m_SelectSurfaces2Command;
		private ICommand m_ReselectSurfaces2Command;
		private ICommand m_ModifyNormalsCommand;
		private ICommand m_AnalyzeRadiusCommand;
		private ICommand m_MidpointCommand;
		private ICommand m_DynamicCommand;
		private ICommand m_ModifyCommand;
		private ICommand m_RemoveVertexCommand;
		private ICommand m_CycleCommand;
		private ICommand m_PreviewCommand;
		private ICommand m_List1GotFocusCommand;
		private ICommand m_List1LostFocusCommand;
		private ICommand m_List2GotFocusCommand;
		private ICommand m_List2LostFocusCommand;

		#region Disposal
		private bool m_IsDisposed = false;

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path touches m_IsDisposed, which is private and read only by the
			// check below. The other path does no work of its own and just calls
			// base.Dispose(false) from inside a finally block.
			if (disposing)
			{
				try
				{
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					// Because this call is in a finally block, the base class is disposed even if
					// marking this instance throws, and it is reached on every Dispose(true) call,
					// including repeat calls.
					base.Dispose(true);
				}
			}
			else
			{ try { }
				finally { base.Dispose(false); }
			}
		}
		#endregion

		/// <summary>
		/// Delete is 0 and Keep is 1; casting any other int, for example (OriginalSurfaceMethod)5,
		/// gives a value that matches neither name.
		/// </summary>
		public enum OriginalSurfaceMethod
		{
			Delete = 0,
			Keep,
		}
		
		/// <summary>
		/// Implicit numbering gives Both = 0, First = 1 and Second = 2, so (TrimSurfacesMethod)2 is
		/// Second.
		/// </summary>
		public enum TrimSurfacesMethod
		{
			Both = 0,
			First,
			Second,
		}
		
		/// <summary>
		/// Exposed through TrimActionAs; its disposal adds only a private flag and leaves all other
		/// work to AssignableValueViewModel.
		/// </summary>
		public class EditableOriginalSurfaceMethodViewModel : AssignableValueViewModel
		{
			#region Disposal
			private bool m_IsDisposed = false;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
					finally
					{
						// base.Dispose(true) runs even when the flag was already set, so repeat
						// calls reach the base class every time.
						base.Dispose(true);
					}
				}
				else
				{ try { }
					finally { base.Dispose(false); }
				}
			}
			#endregion
		
		}

		/// <summary>
		/// Exposed through TrimOptionAs; its disposal has the same shape as the class above but
		/// passes the work to EditableChoiceViewModel.
		/// </summary>
		public class EditableTrimSurfacesMethodViewModel : EditableChoiceViewModel
		{
			#region Disposal
			private bool m_IsDisposed = false;

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
				{ try { }
					finally { base.Dispose(false); }
				}
			}
			#endregion
		
		}
		
		#region Property m_SurfaceSet1
		/// <summary>
		/// Gets entities to filleted to surfaces
		/// </summary>
		public EntityReferenceViewModelCollection SurfaceSet1 {
			// Returns null once DestroySurfaceSet1Property has run, so any consumer must cope with
			// the collection being missing.
			get {
				return m_SurfaceSet1;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroySurfaceSet1Property()
		{
			// Every destroy method sets this flag to true first; nothing in this class ever sets
			// it back to false.
			m_InPropertyDestroyer = true;
			EntityReferenceViewModelCollection tmp = m_SurfaceSet1;
			// The old reference is kept in tmp and the field is cleared before the notification,
			// so a binding that re-reads SurfaceSet1 during the event gets null rather than a
			// collection that is about to be disposed.
			m_SurfaceSet1 = null;
			RaisePropertyChanged("SurfaceSet1");
			// The null check makes a second call harmless: the field is already null, so the
			// notification is raised again and nothing is disposed.
			if (tmp != null) {
				tmp.Dispose();
			}
			// Keeps this view model reachable until after the old collection's Dispose has
			// returned.
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_SurfaceSet2
		/// <summary>
		/// Gets entities to filleted to surfaces
		/// </summary>
		public EntityReferenceViewModelCollection SurfaceSet2 {
			// Mirrors SurfaceSet1 step for step, so a change to one of the two surface-set paths
			// normally belongs in both.
			get {
				return m_SurfaceSet2;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroySurfaceSet2Property()
		{
			m_InPropertyDestroyer = true;
			EntityReferenceViewModelCollection tmp = m_SurfaceSet2;
			m_SurfaceSet2 = null;
			// The string must match the property name exactly; otherwise bindings on SurfaceSet2
			// never learn that the field has become null.
			RaisePropertyChanged("SurfaceSet2");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_Radius
		/// <summary>
		/// Gets The radius value
		/// </summary>
		public EditableDoubleViewModel Radius {
			get {
				return m_Radius;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyRadiusProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel tmp = m_Radius;
			m_Radius = null;
			// Disposal comes after the notification, so a handler that still holds the old value
			// during the event gets an undisposed object.
			RaisePropertyChanged("Radius");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_MaxRadius
		/// <summary>
		/// Gets The maxRadius value
		/// </summary>
		public EditableStringViewModel MaxRadius {
			get {
				return m_MaxRadius;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyMaxRadiusProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel tmp = m_MaxRadius;
			m_MaxRadius = null;
			// The notification carries only the name, so listeners must re-read MaxRadius and will
			// get null rather than the disposed string view model.
			RaisePropertyChanged("MaxRadius");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_CreateVariableFillet
		/// <summary>
		/// Gets if a variable fillet is to be created
		/// </summary>
		public EditableBoolViewModel CreateVariableFillet {
			get {
				return m_CreateVariableFillet;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyCreateVariableFilletProperty()
		{
			m_InPropertyDestroyer = true;
			// Holding the old value in a local lets the field be nulled first while the object
			// stays reachable long enough to be disposed.
			EditableBoolViewModel tmp = m_CreateVariableFillet;
			m_CreateVariableFillet = null;
			RaisePropertyChanged("CreateVariableFillet");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_DefaultRadius
		/// <summary>
		/// Gets The defaultRadius value
		/// </summary>
		public EditableDoubleViewModel DefaultRadius {
			get {
				return m_DefaultRadius;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyDefaultRadiusProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel tmp = m_DefaultRadius;
			m_DefaultRadius = null;
			// DefaultRadius is torn down separately from Radius; destroying one leaves the other's
			// field and binding untouched.
			RaisePropertyChanged("DefaultRadius");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_TrimSurface
		/// <summary>
		/// Gets if the input surfaces are to be trimmed to the generated fillet surface
		/// </summary>
		public EditableBoolViewModel TrimSurface {
			get {
				return m_TrimSurface;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyTrimSurfaceProperty()
		{
			m_InPropertyDestroyer = true;
			// Like every other value field here, the old object is disposed exactly once at most,
			// because the second call finds null in the field.
			EditableBoolViewModel tmp = m_TrimSurface;
			m_TrimSurface = null;
			RaisePropertyChanged("TrimSurface");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_TrimActionAs
		/// <summary>
		/// Gets The trimActionAs value
		/// </summary>
		public EditableOriginalSurfaceMethodViewModel TrimActionAs {
			get {
				return m_TrimActionAs;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyTrimActionAsProperty()
		{
			m_InPropertyDestroyer = true;
			// The local uses the nested EditableOriginalSurfaceMethodViewModel type, so its
			// Dispose override shown above runs, followed by the AssignableValueViewModel one.
			EditableOriginalSurfaceMethodViewModel tmp = m_TrimActionAs;
			m_TrimActionAs = null;
			RaisePropertyChanged("TrimActionAs");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_TrimOptionAs
		/// <summary>
		/// Gets if the input surfaces are to be trimmed to the generated fillet surface
		/// </summary>
		public EditableTrimSurfacesMethodViewModel TrimOptionAs {
			get {
				return m_TrimOptionAs;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyTrimOptionAsProperty()
		{
			m_InPropertyDestroyer = true;
			// The nested EditableTrimSurfacesMethodViewModel is disposed through its own override
			// first and then through EditableChoiceViewModel.
			EditableTrimSurfacesMethodViewModel tmp = m_TrimOptionAs;
			m_TrimOptionAs = null;
			RaisePropertyChanged("TrimOptionAs");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_JoinResults
		/// <summary>
		/// Gets if the final fillet surface or pair of variable radius fillet surfaces are to be joined into a single surface
		/// </summary>
		public EditableBoolViewModel JoinResults {
			get {
				return m_JoinResults;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyJoinResultsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_JoinResults;
			m_JoinResults = null;
			// PropertyChanged is raised even when the field was already null, so repeat calls
			// still produce one notification each.
			RaisePropertyChanged("JoinResults");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_JoinTolerance
		/// <summary>
		/// Gets The joinTolerance value
		/// </summary>
		public EditableDoubleViewModel JoinTolerance {
			get {
				return m_JoinTolerance;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyJoinToleranceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel tmp = m_JoinTolerance;
			m_JoinTolerance = null;
			// After this runs, JoinTolerance returns null while JoinResults may still hold its
			// view model; the two are independent.
			RaisePropertyChanged("JoinTolerance");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_AutoPreview
		/// <summary>
		/// Gets if accepting will automatically create the fillets.
		/// </summary>
		public EditableBoolViewModel AutoPreview {
			get {
				return m_AutoPreview;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyAutoPreviewProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_AutoPreview;
			m_AutoPreview = null;
			// As in every destroy method, the order here is flag, clear, notify, dispose; moving
			// dispose before notify would hand listeners an object that has already been disposed.
			RaisePropertyChanged("AutoPreview");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_CreateFillet
		/// <summary>
		/// Gets if a regular surface fillet is being created
		/// </summary>
		public EditableBoolViewModel CreateFillet {
			get {
				return m_CreateFillet;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyCreateFilletProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_CreateFillet;
			m_CreateFillet = null;
			// Clearing the field before the event means no listener can re-read and keep hold of
			// the soon-to-be-disposed CreateFillet value through the property.
			RaisePropertyChanged("CreateFillet");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_CreateCenter
		/// <summary>
		/// Gets if the center curve is being created
		/// </summary>
		public EditableBoolViewModel CreateCenter {
			get {
				return m_CreateCenter;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyCreateCenterProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_CreateCenter;
			m_CreateCenter = null;
			// If tmp.Dispose below throws, the field has already been cleared and the notification
			// already sent, so the view sees null either way.
			RaisePropertyChanged("CreateCenter");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_CreateRails
		/// <summary>
		/// Gets The createRails value
		/// </summary>
		public EditableBoolViewModel CreateRails {
			get {
				return m_CreateRails;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyCreateRailsProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_CreateRails;
			m_CreateRails = null;
			// The same teardown applies to each creation toggle: CreateFillet, CreateCenter,
			// CreateRails and CreateChamfer each have their own method.
			RaisePropertyChanged("CreateRails");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_FindMultiples
		/// <summary>
		/// Gets if the manager will find pairs of faces and run the fillets as a batch operation
		/// </summary>
		public EditableBoolViewModel FindMultiples {
			get {
				return m_FindMultiples;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyFindMultiplesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_FindMultiples;
			m_FindMultiples = null;
			// The notification name here has to change together with the property if FindMultiples
			// is ever renamed, because the string is not checked at compile time.
			RaisePropertyChanged("FindMultiples");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_FilletBothSides
		/// <summary>
		/// Gets if the fillet will be created to the right or left
		/// </summary>
		public EditableBoolViewModel FilletBothSides {
			get {
				return m_FilletBothSides;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyFilletBothSidesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_FilletBothSides;
			m_FilletBothSides = null;
			// A second call is safe: tmp is null, so only the notification repeats.
			RaisePropertyChanged("FilletBothSides");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_ExtendSurfaces
		/// <summary>
		/// Gets if the selected surfaces should be extended or not to their intersect point
		/// </summary>
		public EditableBoolViewModel ExtendSurfaces {
			get {
				return m_ExtendSurfaces;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyExtendSurfacesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_ExtendSurfaces;
			m_ExtendSurfaces = null;
			// Clearing this field affects only the ExtendSurfaces binding; the other options keep
			// their view models.
			RaisePropertyChanged("ExtendSurfaces");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_RollOverEdges
		/// <summary>
		/// Gets if the line cuts should be super flat for acute angles.
		/// </summary>
		public EditableBoolViewModel RollOverEdges {
			get {
				return m_RollOverEdges;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyRollOverEdgesProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_RollOverEdges;
			m_RollOverEdges = null;
			// The GC.KeepAlive below extends this object's lifetime past the Dispose call on the
			// old RollOverEdges value.
			RaisePropertyChanged("RollOverEdges");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property m_CreateChamfer
		/// <summary>
		/// Gets if the resultant fillet should be chamfered
		/// </summary>
		public EditableBoolViewModel CreateChamfer {
			get {
				return m_CreateChamfer;
			}
		}
		/// <summary>
		/// Remove the property and its field
		/// </summary>
		private void DestroyCreateChamferProperty()
		{
			m_InPropertyDestroyer = true;
			EditableBoolViewModel tmp = m_CreateChamfer;
			m_CreateChamfer = null;
			RaisePropertyChanged("CreateChamfer");
			if (tmp != null) {
				tmp.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property RemoveSurfaces1Command
		/// <summary>
		/// DisplayName supplies the label that property grids and other TypeDescriptor-based views
		/// show; here it matches the property name.
		/// </summary>
		[DisplayName("RemoveSurfaces1Command")]
		public ICommand RemoveSurfaces1Command => m_RemoveSurfaces1Command; 
		private void DestroyRemoveSurfaces1CommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_RemoveSurfaces1Command;
			m_RemoveSurfaces1Command = null;
			RaisePropertyChanged("RemoveSurfaces1Command");
			// The pattern match disposes only commands that implement IDisposable, and a null
			// field fails the match, so no separate null check is needed.
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property SelectSurfaces1Command
		/// <summary>
		/// The expression-bodied getter returns the field directly, so it yields null after the
		/// destroy method below has run.
		/// </summary>
		[DisplayName("SelectSurfaces1Command")]
		public ICommand SelectSurfaces1Command => m_SelectSurfaces1Command; 
		private void DestroySelectSurfaces1CommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_SelectSurfaces1Command;
			m_SelectSurfaces1Command = null;
			RaisePropertyChanged("SelectSurfaces1Command");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property ReselectSurfaces1Command
		[DisplayName("ReselectSurfaces1Command")]
		public ICommand ReselectSurfaces1Command => m_ReselectSurfaces1Command; 
		private void DestroyReselectSurfaces1CommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_ReselectSurfaces1Command;
			m_ReselectSurfaces1Command = null;
			RaisePropertyChanged("ReselectSurfaces1Command");
			// A command that does not implement IDisposable is simply dropped from the field and
			// left for the garbage collector.
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property RemoveSurfaces2Command
		[DisplayName("RemoveSurfaces2Command")]
		public ICommand RemoveSurfaces2Command => m_RemoveSurfaces2Command; 
		private void DestroyRemoveSurfaces2CommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_RemoveSurfaces2Command;
			m_RemoveSurfaces2Command = null;
			// The surface-set-2 commands are cleared independently of m_SurfaceSet2; destroying
			// one does not touch the other.
			RaisePropertyChanged("RemoveSurfaces2Command");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property SelectSurfaces2Command
		[DisplayName("SelectSurfaces2Command")]
		public ICommand SelectSurfaces2Command => m_SelectSurfaces2Command; 
		private void DestroySelectSurfaces2CommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_SelectSurfaces2Command;
			m_SelectSurfaces2Command = null;
			RaisePropertyChanged("SelectSurfaces2Command");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property ReselectSurfaces2Command
		[DisplayName("ReselectSurfaces2Command")]
		public ICommand ReselectSurfaces2Command => m_ReselectSurfaces2Command; 
		private void DestroyReselectSurfaces2CommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_ReselectSurfaces2Command;
			m_ReselectSurfaces2Command = null;
			RaisePropertyChanged("ReselectSurfaces2Command");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property ModifyNormalsCommand
		[DisplayName("ModifyNormalsCommand")]
		public ICommand ModifyNormalsCommand => m_ModifyNormalsCommand; 
		private void DestroyModifyNormalsCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_ModifyNormalsCommand;
			m_ModifyNormalsCommand = null;
			// Bindings on ModifyNormalsCommand re-read the property on this event and get null,
			// which leaves any command-bound control with no command to run.
			RaisePropertyChanged("ModifyNormalsCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property AnalyzeRadiusCommand
		[DisplayName("AnalyzeRadiusCommand")]
		public ICommand AnalyzeRadiusCommand => m_AnalyzeRadiusCommand; 
		private void DestroyAnalyzeRadiusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_AnalyzeRadiusCommand;
			m_AnalyzeRadiusCommand = null;
			RaisePropertyChanged("AnalyzeRadiusCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property MidpointCommand
		[DisplayName("MidpointCommand")]
		public ICommand MidpointCommand => m_MidpointCommand; 
		private void DestroyMidpointCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_MidpointCommand;
			m_MidpointCommand = null;
			RaisePropertyChanged("MidpointCommand");
			// Unlike the value fields, this field is ICommand, so disposal here depends on the
			// runtime type rather than on the declared one.
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property DynamicCommand
		[DisplayName("DynamicCommand")]
		public ICommand DynamicCommand => m_DynamicCommand; 
		private void DestroyDynamicCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_DynamicCommand;
			m_DynamicCommand = null;
			RaisePropertyChanged("DynamicCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property ModifyCommand
		[DisplayName("ModifyCommand")]
		public ICommand ModifyCommand => m_ModifyCommand; 
		private void DestroyModifyCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_ModifyCommand;
			m_ModifyCommand = null;
			RaisePropertyChanged("ModifyCommand");
			// As in every command destroy method, a repeat call sees null, skips disposal and only
			// raises the notification again.
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property RemoveVertexCommand
		[DisplayName("RemoveVertexCommand")]
		public ICommand RemoveVertexCommand => m_RemoveVertexCommand; 
		private void DestroyRemoveVertexCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_RemoveVertexCommand;
			m_RemoveVertexCommand = null;
			RaisePropertyChanged("RemoveVertexCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property CycleCommand
		[DisplayName("CycleCommand")]
		public ICommand CycleCommand => m_CycleCommand; 
		private void DestroyCycleCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_CycleCommand;
			m_CycleCommand = null;
			RaisePropertyChanged("CycleCommand");
			// The cast to IDisposable is evaluated on the detached tmp reference, never on the
			// field, which is already null.
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property PreviewCommand
		[DisplayName("PreviewCommand")]
		public ICommand PreviewCommand => m_PreviewCommand; 
		private void DestroyPreviewCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_PreviewCommand;
			m_PreviewCommand = null;
			RaisePropertyChanged("PreviewCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property List1GotFocusCommand
		[DisplayName("List1GotFocusCommand")]
		public ICommand List1GotFocusCommand => m_List1GotFocusCommand; 
		private void DestroyList1GotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_List1GotFocusCommand;
			m_List1GotFocusCommand = null;
			// The List1 focus commands have separate got-focus and lost-focus fields, each cleared
			// by its own method.
			RaisePropertyChanged("List1GotFocusCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property List1LostFocusCommand
		[DisplayName("List1LostFocusCommand")]
		public ICommand List1LostFocusCommand => m_List1LostFocusCommand; 
		private void DestroyList1LostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_List1LostFocusCommand;
			m_List1LostFocusCommand = null;
			RaisePropertyChanged("List1LostFocusCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property List2GotFocusCommand
		[DisplayName("List2GotFocusCommand")]
		public ICommand List2GotFocusCommand => m_List2GotFocusCommand; 
		private void DestroyList2GotFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_List2GotFocusCommand;
			m_List2GotFocusCommand = null;
			RaisePropertyChanged("List2GotFocusCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}
		#endregion
		#region Property List2LostFocusCommand
		[DisplayName("List2LostFocusCommand")]
		public ICommand List2LostFocusCommand => m_List2LostFocusCommand; 
		/// <summary>
		/// This is the last of the destroy methods; every field declared at the top of the class,
		/// apart from m_IsDisposed, has exactly one method that clears and disposes it.
		/// </summary>
		private void DestroyList2LostFocusCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand tmp = m_List2LostFocusCommand;
			m_List2LostFocusCommand = null;
			RaisePropertyChanged("List2LostFocusCommand");
			if (tmp is IDisposable disposable) {
				disposable.Dispose();
			}
			// Keeps this view model alive until the end of the method, after the old command has
			// been disposed.
			GC.KeepAlive(this);
		}
		#endregion

	}
}
