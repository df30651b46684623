/*
 * Declares the interop surface of an XML check component and its XMLExport, XMLImport, PhotoImport
 * and IExportOwner classes. __XMLCheck is the dispatch source interface the component calls on
 * each advised sink, and each delegate below has the parameters of the __XMLCheck method it
 * serves. __XMLCheck_Event shows those calls as .NET events, and its ComEventInterface attribute
 * names __XMLCheck_EventProvider, whose explicit event accessors forward to its add_ and remove_
 * methods. The underscore interfaces carry the methods callers invoke, and the coclass interfaces
 * let `new XMLCheck()` and the like create the matching class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CMXMLXC10BF
{
	/// <summary>
	/// The ref bool lets a handler answer the component; in the tests, setting it to true stops the
	/// progress after the current report.
	/// </summary>
	public delegate void __XMLCheck_UpdateProgressEventHandler(float a_In, ref bool a_InOut);

	public delegate void __XMLCheck_UpdateStatusEventHandler(string a_In, string b_In, ref bool a_InOut);

	public delegate void __XMLCheck_FinishEventHandler();

	public delegate void __XMLCheck_JumpEventHandler(string a_In, string b_In, string c_In, string d_In, string e_In);

	public delegate void __XMLCheck_ListHideEventHandler();

	public delegate void __XMLCheck_StartDataCheckEventHandler();

	/// <summary>
	/// Every argument is ref, so a handler can change a choice and the component keeps what the
	/// handler leaves.
	/// </summary>
	public delegate void __XMLCheck_SelectStandardEventHandler(ref int Cho_Std_In, ref int Cho_SHide_In, ref int Cho_DHide_In, ref int a_InOut);

	public delegate void __XMLCheck_SelectStandardDesignEventHandler(ref int Cho_St_Span_In, ref int Cho_St_Sup_In, ref int Cho_St_Type_In, ref int Cho_DHide_In, ref int a_InOut);

	/// <summary>
	/// The component's source interface: the events it raises on each advised sink.
	/// </summary>
	[ComImport,
	 TypeLibType(TypeLibTypeFlags.FHidden),
	 InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
	 Guid ("2BE6D94D-F3C8-48D9-9E45-01D37EF9DDEE")]
	public interface __XMLCheck
	{

		/// <summary>
		/// The component raises events through IDispatch by these ids, so a handler is matched by
		/// id and not by name; renumbering one sends its calls to another handler.
		/// </summary>
		[DispId (1)]
		void UpdateProgress([In] float a_In, [In, Out] ref bool a_InOut);

		[DispId (2)]
		void UpdateStatus([In, MarshalAs (UnmanagedType.BStr)] string a_In, [In, MarshalAs (UnmanagedType.BStr)] string b_In, [In, Out] ref bool a_InOut);

		[DispId (3)]
		void Finish();

		[DispId (4)]
		void Jump([In, MarshalAs (UnmanagedType.BStr)] string a_In, [In, MarshalAs (UnmanagedType.BStr)] string b_In, [In, MarshalAs (UnmanagedType.BStr)] string c_In, [In, MarshalAs (UnmanagedType.BStr)] string d_In, [In, MarshalAs (UnmanagedType.BStr)] string e_In);

		[DispId (5)]
		void ListHide();

		[DispId (6)]
		void StartDataCheck();

		/// <summary>
		/// The tests show the component keeping what a handler leaves here and passing it in again
		/// on the next Start.
		/// </summary>
		[DispId (7)]
		void SelectStandard([In, Out] ref int Cho_Std_In, [In, Out] ref int Cho_SHide_In, [In, Out] ref int Cho_DHide_In, [In, Out] ref int a_InOut);

		[DispId (8)]
		void SelectStandardDesign([In, Out] ref int Cho_St_Span_In, [In, Out] ref int Cho_St_Sup_In, [In, Out] ref int Cho_St_Type_In, [In, Out] ref int Cho_DHide_In, [In, Out] ref int a_InOut);
	}

	/// <summary>
	/// The events of __XMLCheck as .NET events. UpdateProgress and UpdateStatus are named apart from
	/// XMLCheckClass's methods of the same name.
	/// </summary>
	[ComVisible(false),
	 ComEventInterface(typeof(__XMLCheck), typeof(__XMLCheck_EventProvider)),
	 TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __XMLCheck_Event
	{

		/// <summary>
		/// Its handler takes the event's ref bool, which UpdateProgress on _XMLCheck does not have.
		/// </summary>
		event __XMLCheck_UpdateProgressEventHandler __XMLCheck_Event_UpdateProgress;

		event __XMLCheck_UpdateStatusEventHandler __XMLCheck_Event_UpdateStatus;

		event __XMLCheck_FinishEventHandler Finish;

		event __XMLCheck_JumpEventHandler Jump;

		event __XMLCheck_ListHideEventHandler ListHide;

		event __XMLCheck_StartDataCheckEventHandler StartDataCheck;

		event __XMLCheck_SelectStandardEventHandler SelectStandard;

		event __XMLCheck_SelectStandardDesignEventHandler SelectStandardDesign;
	}

	internal sealed partial class __XMLCheck_EventProvider
	{

		/// <summary>
		/// Forwards to add_UpdateProgress and remove_UpdateProgress, tying the renamed event back
		/// to the UpdateProgress name on __XMLCheck.
		/// </summary>
		event __XMLCheck_UpdateProgressEventHandler __XMLCheck_Event.__XMLCheck_Event_UpdateProgress
		{
			add
			{
				this.add_UpdateProgress(value);
			}
			remove
			{
				this.remove_UpdateProgress(value);
			}
		}

		event __XMLCheck_UpdateStatusEventHandler __XMLCheck_Event.__XMLCheck_Event_UpdateStatus
		{
			add
			{
				this.add_UpdateStatus(value);
			}
			remove
			{
				this.remove_UpdateStatus(value);
			}
		}

		/// <summary>
		/// In the tests, a handler added twice runs twice, each removal drops one copy, and
		/// removing a handler that was never added changes nothing.
		/// </summary>
		event __XMLCheck_FinishEventHandler __XMLCheck_Event.Finish
		{
			add
			{
				this.add_Finish(value);
			}
			remove
			{
				this.remove_Finish(value);
			}
		}

		event __XMLCheck_JumpEventHandler __XMLCheck_Event.Jump
		{
			add
			{
				this.add_Jump(value);
			}
			remove
			{
				this.remove_Jump(value);
			}
		}

		event __XMLCheck_ListHideEventHandler __XMLCheck_Event.ListHide
		{
			add
			{
				this.add_ListHide(value);
			}
			remove
			{
				this.remove_ListHide(value);
			}
		}

		event __XMLCheck_StartDataCheckEventHandler __XMLCheck_Event.StartDataCheck
		{
			add
			{
				this.add_StartDataCheck(value);
			}
			remove
			{
				this.remove_StartDataCheck(value);
			}
		}

		event __XMLCheck_SelectStandardEventHandler __XMLCheck_Event.SelectStandard
		{
			add
			{
				this.add_SelectStandard(value);
			}
			remove
			{
				this.remove_SelectStandard(value);
			}
		}

		event __XMLCheck_SelectStandardDesignEventHandler __XMLCheck_Event.SelectStandardDesign
		{
			add
			{
				this.add_SelectStandardDesign(value);
			}
			remove
			{
				this.remove_SelectStandardDesign(value);
			}
		}
	}

	/// <summary>
	/// XMLCheckClass's dual interface. Its IID is not in the source: this Guid is this library's own,
	/// and on Windows the component's IID belongs here.
	/// </summary>
	[ComImport,
	 TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
	 Guid ("FFD01BC3-A198-469B-8ACC-CCE0F4BE412C")]
	public interface _XMLCheck
	{

		/// <summary>
		/// In the tests this returns true for (false, true, 0) and false for (true, false, 0).
		/// </summary>
		[DispId (1610809367)]
		bool SetSystemRestrict([In] bool Flags, [In] bool Restrict, [In] int Later);

		/// <summary>
		/// In the tests this returns the standard that a SelectStandard handler last left, for
		/// example 3 after a handler sets it to 3.
		/// </summary>
		[DispId (1610809368)]
		int ShowCheckSetting([In, MarshalAs (UnmanagedType.IDispatch)] object Owner);

		[DispId (1610809369)]
		void ResetDataCheck();

		/// <summary>
		/// The defaults let a caller pass only the owner. In the tests it returns the number of
		/// Start calls since the last ResetDataCheck and raises Jump once per file, with the file
		/// name, Palam1, Palam2 and two empty strings.
		/// </summary>
		[DispId (1610809370)]
		int ShowCheckList([In, MarshalAs (UnmanagedType.IDispatch)] object ModelessOwner, [In, MarshalAs (UnmanagedType.BStr)] string Palam1 = "", [In, MarshalAs (UnmanagedType.BStr)] string Palam2 = "", [In] int Flags1 = 0, [In] int Flags2 = 0);

		[DispId (1610809371)]
		void HideCheckList();

		/// <summary>
		/// In the tests, one Start raises StartDataCheck, UpdateStatus with FileName and Palam1,
		/// UpdateProgress 50 and 100, and then Finish.
		/// </summary>
		[DispId (1610809372)]
		void Start([In, MarshalAs (UnmanagedType.BStr)] string FileName, [In, MarshalAs (UnmanagedType.BStr)] string Palam1 = "", [In, MarshalAs (UnmanagedType.BStr)] string Palam2 = "", [In] int Flags1 = 0, [In] int Flags2 = 0);

		/// <summary>
		/// This method, UpdateStatus and QuestionCancel give an XMLCheck an owner's shape; in the
		/// tests, an export wizard given the check reports through them and the check raises its
		/// own events.
		/// </summary>
		[DispId (1610809377)]
		void UpdateProgress([In] float Percentage);

		[DispId (1610809378)]
		void UpdateStatus([In, MarshalAs (UnmanagedType.BStr)] string Status1, [In, MarshalAs (UnmanagedType.BStr)] string Status2);

		[DispId (1610809379)]
		bool QuestionCancel();
	}

	/// <summary>
	/// CoClass makes `new XMLCheck()` create XMLCheckClass. Inheriting __XMLCheck_Event also lets
	/// the object be cast to the event interface.
	/// </summary>
	[ComImport,
	 CoClass(typeof(XMLCheckClass)),
	 Guid ("FFD01BC3-A198-469B-8ACC-CCE0F4BE412C")]
	public interface XMLCheck
		: _XMLCheck, __XMLCheck_Event
	{
	}

	/// <summary>
	/// XMLExportClass's dual interface. Its IID is this library's own, as _XMLCheck's is.
	/// </summary>
	[ComImport,
	 TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
	 Guid ("4E267AC6-1252-4B60-BF43-DE608B4FD850")]
	public interface _XMLExport
	{

		[DispId (1610809349)]
		bool SetSystemRestrict([In] bool Flags, [In] bool Restrict, [In] int Later);

		/// <summary>
		/// In the tests the wizard reports status and progress to OwnerForm and stops when
		/// QuestionCancel returns true.
		/// </summary>
		[DispId (1610809350)]
		void StartWizard([In, Optional, MarshalAs (UnmanagedType.IDispatch), IDispatchConstant] object OwnerForm);
	}

	[ComImport,
	 CoClass(typeof(XMLExportClass)),
	 Guid ("4E267AC6-1252-4B60-BF43-DE608B4FD850")]
	public interface XMLExport
		: _XMLExport
	{
	}

	/// <summary>
	/// XMLImportClass's dual interface. Its IID is this library's own, as _XMLCheck's is.
	/// </summary>
	[ComImport,
	 TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
	 Guid ("DE91BBD0-8B02-49D2-B6BF-2E0E9684427F")]
	public interface _XMLImport
	{

		[DispId (1610809347)]
		void StartWizard([In, Optional, MarshalAs (UnmanagedType.IDispatch), IDispatchConstant] object OwnerForm);
	}

	[ComImport,
	 CoClass(typeof(XMLImportClass)),
	 Guid ("DE91BBD0-8B02-49D2-B6BF-2E0E9684427F")]
	public interface XMLImport
		: _XMLImport
	{
	}

	[ComImport,
	 CoClass(typeof(PhotoImportClass)),
	 Guid ("557F38AE-8259-43F5-A653-C36AC6FB00D6")]
	public interface PhotoImport
		: _PhotoImport
	{
	}

	[ComImport,
	 CoClass(typeof(IExportOwnerClass)),
	 Guid ("167BAB3F-C0C1-4F03-B6C4-EF672D90386B")]
	public interface IExportOwner
		: _IExportOwner
	{
	}
}
