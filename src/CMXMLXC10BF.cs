/*
 * Connects a COM component's outgoing events to .NET delegates and declares managed wrappers for
 * its coclasses. The first handler added for any event finds the __XMLCheck connection point on
 * the COM source, and each handler gets its own sink helper that is advised there and kept in a
 * shared list. When the COM object fires an event it calls the helper, which forwards the
 * arguments, with ref values flowing back, to the stored delegate. Removing the last remaining
 * handler releases the connection point so a later add starts over.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace CMXMLXC10BF
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM reaches a helper only
	/// through the __XMLCheck event interface it implements. The provider creates one helper per
	/// handler added.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden),
	 ClassInterface(ClassInterfaceType.None)]
	public sealed class __XMLCheck_SinkHelper
		: __XMLCheck
	{

		/// <summary>
		/// Connection cookie written by IConnectionPoint.Advise. It is the only key that Unadvise
		/// accepts, so it must survive until the helper is removed. It stays 0 until Advise
		/// overwrites it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Each of these delegate fields starts null. The provider fills exactly one per helper,
		/// the one for the event being subscribed, and leaves the rest null.
		/// </summary>
		public __XMLCheck_UpdateProgressEventHandler m_UpdateProgressDelegate;

		public __XMLCheck_UpdateStatusEventHandler m_UpdateStatusDelegate;

		public __XMLCheck_FinishEventHandler m_FinishDelegate;

		public __XMLCheck_JumpEventHandler m_JumpDelegate;

		public __XMLCheck_ListHideEventHandler m_ListHideDelegate;

		public __XMLCheck_StartDataCheckEventHandler m_StartDataCheckDelegate;

		public __XMLCheck_SelectStandardEventHandler m_SelectStandardDelegate;

		public __XMLCheck_SelectStandardDesignEventHandler m_SelectStandardDesignDelegate;

		/// <summary>
		/// Called by the COM source. Because a_InOut is passed by ref, a value the handler writes,
		/// for example setting it to true, is copied back to the COM caller. With no handler the
		/// value returns unchanged.
		/// </summary>
		public void UpdateProgress(float a_In, ref bool a_InOut)
		{
			if (this.m_UpdateProgressDelegate != null)
			{
				this.m_UpdateProgressDelegate(a_In, ref a_InOut);
			}
		}

		/// <summary>
		/// Forwards both strings and the ref flag. Any change the handler makes to the flag travels
		/// back to the COM caller.
		/// </summary>
		public void UpdateStatus(string a_In, string b_In, ref bool a_InOut)
		{
			if (this.m_UpdateStatusDelegate != null)
			{
				this.m_UpdateStatusDelegate(a_In, b_In, ref a_InOut);
			}
		}

		/// <summary>
		/// A sink with no Finish handler does nothing, because COM calls every advised sink for
		/// every event. Each sink holds only one delegate, so most calls to a given helper find a
		/// null field.
		/// </summary>
		public void Finish()
		{
			if (this.m_FinishDelegate != null)
			{
				this.m_FinishDelegate();
			}
		}

		/// <summary>
		/// Passes the five strings through unchanged. Nothing is returned to the COM caller.
		/// </summary>
		public void Jump(string a_In, string b_In, string c_In, string d_In, string e_In)
		{
			if (this.m_JumpDelegate != null)
			{
				this.m_JumpDelegate(a_In, b_In, c_In, d_In, e_In);
			}
		}

		public void ListHide()
		{
			if (this.m_ListHideDelegate != null)
			{
				this.m_ListHideDelegate();
			}
		}

		public void StartDataCheck()
		{
			if (this.m_StartDataCheckDelegate != null)
			{
				this.m_StartDataCheckDelegate();
			}
		}

		/// <summary>
		/// All four arguments are ref, so the handler can both read and rewrite each of them. The
		/// rewritten values are what the COM source sees after the call. With no handler, every
		/// value is returned exactly as received.
		/// </summary>
		public void SelectStandard(ref int Cho_Std_In, ref int Cho_SHide_In, ref int Cho_DHide_In, ref int a_InOut)
		{
			if (this.m_SelectStandardDelegate != null)
			{
				this.m_SelectStandardDelegate(ref Cho_Std_In, ref Cho_SHide_In, ref Cho_DHide_In, ref a_InOut);
			}
		}

		/// <summary>
		/// Same by-ref pattern as SelectStandard, with five values. The handler's changes to any of
		/// them are visible to the COM source when the call returns.
		/// </summary>
		public void SelectStandardDesign(ref int Cho_St_Span_In, ref int Cho_St_Sup_In, ref int Cho_St_Type_In, ref int Cho_DHide_In, ref int a_InOut)
		{
			if (this.m_SelectStandardDesignDelegate != null)
			{
				this.m_SelectStandardDesignDelegate(ref Cho_St_Span_In, ref Cho_St_Sup_In, ref Cho_St_Type_In, ref Cho_DHide_In, ref a_InOut);
			}
		}
		/// <summary>
		/// Internal, so only this assembly, in practice the event provider, creates helpers. The
		/// explicit nulls and zero record the state before Advise. Until the provider assigns a
		/// delegate, every event method is a no-op.
		/// </summary>
		internal __XMLCheck_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_UpdateProgressDelegate = null;
			this.m_UpdateStatusDelegate = null;
			this.m_FinishDelegate = null;
			this.m_JumpDelegate = null;
			this.m_ListHideDelegate = null;
			this.m_StartDataCheckDelegate = null;
			this.m_SelectStandardDelegate = null;
			this.m_SelectStandardDesignDelegate = null;
		}
	}

	internal sealed partial class __XMLCheck_EventProvider
		: __XMLCheck_Event, IDisposable
	{
		/// <summary>
		/// Connection point for the __XMLCheck interface. A null value means there are no live
		/// subscriptions, and the next add calls Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// The COM event source, cast in the constructor. The cast throws if the object does not
		/// implement IConnectionPointContainer.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Shared across all eight event kinds. Its count, not a per-event count, decides when the
		/// connection point is released.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Looks up the connection point whose IID is the GUID of the __XMLCheck type. It also
		/// creates a fresh helper list, so the list and the connection point always become non-null
		/// together.
		/// </summary>
		private void Init()
		{
			Guid riid = typeof(__XMLCheck).GUID;
			// FindConnectionPoint throws if the source has no such point. In that case the list is
			// not created and the caller's add fails.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Every add follows the same order. It lazily initialises, creates a new helper, advises
		/// it, stores the delegate and records the helper. Adding the same handler twice creates
		/// two helpers, each with its own COM connection.
		/// </summary>
		public void add_UpdateProgress(__XMLCheck_UpdateProgressEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				// The lockTaken overload lets the finally block exit the monitor only if the lock
				// was actually acquired. All add and remove methods lock on this, so they run one
				// at a time.
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__XMLCheck_SinkHelper _XMLCheck_SinkHelper = new __XMLCheck_SinkHelper();
				// Advise runs before the delegate is assigned. An event raised in between reaches
				// a helper whose field is still null and is ignored. If Advise throws, the helper
				// is never added to the list.
				this.m_ConnectionPoint.Advise(_XMLCheck_SinkHelper, out _XMLCheck_SinkHelper.m_dwCookie);
				// Combine with a null first argument returns value itself. The field therefore
				// holds exactly the delegate that was passed in, which makes the Equals test in
				// remove match it.
				_XMLCheck_SinkHelper.m_UpdateProgressDelegate = (__XMLCheck_UpdateProgressEventHandler)System.Delegate.Combine(_XMLCheck_SinkHelper.m_UpdateProgressDelegate, value);
				this.m_aEventSinkHelpers.Add(_XMLCheck_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Finds the first helper whose UpdateProgress delegate equals value, then removes it from
		/// the list and unadvises its cookie. If nothing matches, or no handler was ever added,
		/// nothing changes. Helpers for other events never match, because their field is null.
		/// </summary>
		public void remove_UpdateProgress(__XMLCheck_UpdateProgressEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// The list is null before the first add and after the last remove. In both cases
				// there is nothing to unsubscribe.
				if (this.m_aEventSinkHelpers != null)
				{
					// count is taken before RemoveAt and is not refreshed. That is harmless,
					// because the loop breaks right after the single removal.
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							__XMLCheck_SinkHelper _XMLCheck_SinkHelper = (__XMLCheck_SinkHelper)this.m_aEventSinkHelpers[num];
							if (_XMLCheck_SinkHelper.m_UpdateProgressDelegate != null && _XMLCheck_SinkHelper.m_UpdateProgressDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(_XMLCheck_SinkHelper.m_dwCookie);
								// count <= 1 means the removed helper was the only subscription of
								// any kind. Releasing the RCW and nulling both fields returns the
								// provider to its initial state. For example, with two helpers,
								// removing one leaves the point open and the other still advised.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add sequence as UpdateProgress. The new helper carries only the UpdateStatus
		/// delegate.
		/// </summary>
		public void add_UpdateStatus(__XMLCheck_UpdateStatusEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__XMLCheck_SinkHelper _XMLCheck_SinkHelper = new __XMLCheck_SinkHelper();
				this.m_ConnectionPoint.Advise(_XMLCheck_SinkHelper, out _XMLCheck_SinkHelper.m_dwCookie);
				_XMLCheck_SinkHelper.m_UpdateStatusDelegate = (__XMLCheck_UpdateStatusEventHandler)System.Delegate.Combine(_XMLCheck_SinkHelper.m_UpdateStatusDelegate, value);
				this.m_aEventSinkHelpers.Add(_XMLCheck_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Matches only helpers whose UpdateStatus field equals value. The connection point is
		/// released only if this helper was the last one in the shared list.
		/// </summary>
		public void remove_UpdateStatus(__XMLCheck_UpdateStatusEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							__XMLCheck_SinkHelper _XMLCheck_SinkHelper = (__XMLCheck_SinkHelper)this.m_aEventSinkHelpers[num];
							if (_XMLCheck_SinkHelper.m_UpdateStatusDelegate != null && _XMLCheck_SinkHelper.m_UpdateStatusDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(_XMLCheck_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Subscribes a Finish handler through a dedicated helper. The connection point is created
		/// on first use.
		/// </summary>
		public void add_Finish(__XMLCheck_FinishEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__XMLCheck_SinkHelper _XMLCheck_SinkHelper = new __XMLCheck_SinkHelper();
				this.m_ConnectionPoint.Advise(_XMLCheck_SinkHelper, out _XMLCheck_SinkHelper.m_dwCookie);
				_XMLCheck_SinkHelper.m_FinishDelegate = (__XMLCheck_FinishEventHandler)System.Delegate.Combine(_XMLCheck_SinkHelper.m_FinishDelegate, value);
				this.m_aEventSinkHelpers.Add(_XMLCheck_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Unsubscribes the first matching Finish helper. If its removal empties the list, the
		/// connection point is released.
		/// </summary>
		public void remove_Finish(__XMLCheck_FinishEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							__XMLCheck_SinkHelper _XMLCheck_SinkHelper = (__XMLCheck_SinkHelper)this.m_aEventSinkHelpers[num];
							if (_XMLCheck_SinkHelper.m_FinishDelegate != null && _XMLCheck_SinkHelper.m_FinishDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(_XMLCheck_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Subscribes a Jump handler. Each call advises an additional sink on the COM source.
		/// </summary>
		public void add_Jump(__XMLCheck_JumpEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__XMLCheck_SinkHelper _XMLCheck_SinkHelper = new __XMLCheck_SinkHelper();
				this.m_ConnectionPoint.Advise(_XMLCheck_SinkHelper, out _XMLCheck_SinkHelper.m_dwCookie);
				_XMLCheck_SinkHelper.m_JumpDelegate = (__XMLCheck_JumpEventHandler)System.Delegate.Combine(_XMLCheck_SinkHelper.m_JumpDelegate, value);
				this.m_aEventSinkHelpers.Add(_XMLCheck_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes one matching Jump helper per call. A handler added twice needs two removes.
		/// </summary>
		public void remove_Jump(__XMLCheck_JumpEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							__XMLCheck_SinkHelper _XMLCheck_SinkHelper = (__XMLCheck_SinkHelper)this.m_aEventSinkHelpers[num];
							if (_XMLCheck_SinkHelper.m_JumpDelegate != null && _XMLCheck_SinkHelper.m_JumpDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(_XMLCheck_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Subscribes a ListHide handler through its own helper and cookie.
		/// </summary>
		public void add_ListHide(__XMLCheck_ListHideEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__XMLCheck_SinkHelper _XMLCheck_SinkHelper = new __XMLCheck_SinkHelper();
				this.m_ConnectionPoint.Advise(_XMLCheck_SinkHelper, out _XMLCheck_SinkHelper.m_dwCookie);
				_XMLCheck_SinkHelper.m_ListHideDelegate = (__XMLCheck_ListHideEventHandler)System.Delegate.Combine(_XMLCheck_SinkHelper.m_ListHideDelegate, value);
				this.m_aEventSinkHelpers.Add(_XMLCheck_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Unadvises the first helper whose ListHide delegate equals value. All other helpers keep
		/// their connections.
		/// </summary>
		public void remove_ListHide(__XMLCheck_ListHideEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							__XMLCheck_SinkHelper _XMLCheck_SinkHelper = (__XMLCheck_SinkHelper)this.m_aEventSinkHelpers[num];
							if (_XMLCheck_SinkHelper.m_ListHideDelegate != null && _XMLCheck_SinkHelper.m_ListHideDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(_XMLCheck_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Subscribes a StartDataCheck handler. The lazy Init makes this safe to call as the first
		/// subscription.
		/// </summary>
		public void add_StartDataCheck(__XMLCheck_StartDataCheckEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__XMLCheck_SinkHelper _XMLCheck_SinkHelper = new __XMLCheck_SinkHelper();
				this.m_ConnectionPoint.Advise(_XMLCheck_SinkHelper, out _XMLCheck_SinkHelper.m_dwCookie);
				_XMLCheck_SinkHelper.m_StartDataCheckDelegate = (__XMLCheck_StartDataCheckEventHandler)System.Delegate.Combine(_XMLCheck_SinkHelper.m_StartDataCheckDelegate, value);
				this.m_aEventSinkHelpers.Add(_XMLCheck_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the matching StartDataCheck helper. It tears down the connection point when that
		/// helper was the sole entry.
		/// </summary>
		public void remove_StartDataCheck(__XMLCheck_StartDataCheckEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							__XMLCheck_SinkHelper _XMLCheck_SinkHelper = (__XMLCheck_SinkHelper)this.m_aEventSinkHelpers[num];
							if (_XMLCheck_SinkHelper.m_StartDataCheckDelegate != null && _XMLCheck_SinkHelper.m_StartDataCheckDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(_XMLCheck_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Subscribes a SelectStandard handler. Because the handler receives ref arguments, what it
		/// writes is returned to the COM source.
		/// </summary>
		public void add_SelectStandard(__XMLCheck_SelectStandardEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__XMLCheck_SinkHelper _XMLCheck_SinkHelper = new __XMLCheck_SinkHelper();
				this.m_ConnectionPoint.Advise(_XMLCheck_SinkHelper, out _XMLCheck_SinkHelper.m_dwCookie);
				_XMLCheck_SinkHelper.m_SelectStandardDelegate = (__XMLCheck_SelectStandardEventHandler)System.Delegate.Combine(_XMLCheck_SinkHelper.m_SelectStandardDelegate, value);
				this.m_aEventSinkHelpers.Add(_XMLCheck_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Unsubscribes the first SelectStandard helper whose delegate equals value. It is a no-op
		/// when none matches.
		/// </summary>
		public void remove_SelectStandard(__XMLCheck_SelectStandardEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							__XMLCheck_SinkHelper _XMLCheck_SinkHelper = (__XMLCheck_SinkHelper)this.m_aEventSinkHelpers[num];
							if (_XMLCheck_SinkHelper.m_SelectStandardDelegate != null && _XMLCheck_SinkHelper.m_SelectStandardDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(_XMLCheck_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Subscribes a SelectStandardDesign handler with its own advised helper.
		/// </summary>
		public void add_SelectStandardDesign(__XMLCheck_SelectStandardDesignEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__XMLCheck_SinkHelper _XMLCheck_SinkHelper = new __XMLCheck_SinkHelper();
				this.m_ConnectionPoint.Advise(_XMLCheck_SinkHelper, out _XMLCheck_SinkHelper.m_dwCookie);
				_XMLCheck_SinkHelper.m_SelectStandardDesignDelegate = (__XMLCheck_SelectStandardDesignEventHandler)System.Delegate.Combine(_XMLCheck_SinkHelper.m_SelectStandardDesignDelegate, value);
				this.m_aEventSinkHelpers.Add(_XMLCheck_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Last of the remove methods. It uses the same first-match and last-entry release rules as
		/// the others.
		/// </summary>
		public void remove_SelectStandardDesign(__XMLCheck_SelectStandardDesignEventHandler value)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							__XMLCheck_SinkHelper _XMLCheck_SinkHelper = (__XMLCheck_SinkHelper)this.m_aEventSinkHelpers[num];
							if (_XMLCheck_SinkHelper.m_SelectStandardDesignDelegate != null && _XMLCheck_SinkHelper.m_SelectStandardDesignDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(num);
								this.m_ConnectionPoint.Unadvise(_XMLCheck_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							num++;
						}
						while (num < count);
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Only stores the source object. No COM call is made until the first handler is added.
		/// </summary>
		public __XMLCheck_EventProvider(object eventSource)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)eventSource;
		}

		/// <summary>
		/// Finalize is fetched from System.Object and invoked through reflection, which dispatches
		/// virtually to this instance's finalizer. SuppressFinalize then keeps the runtime from
		/// running it again later.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Dual dispatch interface imported by GUID. Calls are bound by the DispIds declared on its
	/// members.
	/// </summary>
	[ComImport,
	 TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
	 Guid ("167BAB3F-C0C1-4F03-B6C4-EF672D90386B")]
	public interface _IExportOwner
	{

		/// <summary>
		/// The COM object receives UpdateProgress under this DispId. Renaming the method does not
		/// affect binding, but changing the DispId does.
		/// </summary>
		[DispId (1610809349)]
		void UpdateProgress([In] float Percentage);

		[DispId (1610809350)]
		void UpdateStatus([In, MarshalAs (UnmanagedType.BStr)] string Status1, [In, MarshalAs (UnmanagedType.BStr)] string Status2);

		/// <summary>
		/// The bool result is marshaled back from the COM method's return value.
		/// </summary>
		[DispId (1610809351)]
		bool QuestionCancel();
	}

	/// <summary>
	/// Imported dispatch interface with a single wizard entry point.
	/// </summary>
	[ComImport,
	 TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable),
	 Guid ("557F38AE-8259-43F5-A653-C36AC6FB00D6")]
	public interface _PhotoImport
	{

		/// <summary>
		/// OwnerForm may be omitted. A supplied value is marshaled as an IDispatch pointer.
		/// </summary>
		[DispId (1610809350)]
		void StartWizard([In, Optional, MarshalAs (UnmanagedType.IDispatch), IDispatchConstant] object OwnerForm);
	}

	/// <summary>
	/// ComImport class identified by its CLSID. Each extern member is an InternalCall that the
	/// runtime forwards to the COM object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), 
	 Guid("C9ED52AC-E6F7-42CD-A5E6-067D969FF9FE"),
	 ComImport]
	public class IExportOwnerClass
		: _IExportOwner, IExportOwner
	{

		[DispId (1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateProgress([In] float Percentage);

		[DispId (1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateStatus([In, MarshalAs (UnmanagedType.BStr)] string Status1, [In, MarshalAs(UnmanagedType.BStr)] string Status2);

		[DispId (1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool QuestionCancel();
	}

	/// <summary>
	/// Creatable coclass (FCanCreate), so new PhotoImportClass() activates the COM object by this
	/// GUID.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None),
	 Guid("2F416348-2C27-4F51-87A5-5CCFA93BAE3A"), TypeLibType(TypeLibTypeFlags.FCanCreate),
	 ComImport]
	public class PhotoImportClass
		: _PhotoImport, PhotoImport
	{

		/// <summary>
		/// Forwarded to the COM object's StartWizard under DispId 1610809350, the same DispId that
		/// _PhotoImport declares.
		/// </summary>
		[DispId (1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartWizard([In, Optional, MarshalAs(UnmanagedType.IDispatch), IDispatchConstant] object OwnerForm);
	}

		/// <summary>
		/// ComSourceInterfaces takes a null-separated list of names ending in a double null. Here
		/// it names __XMLCheck as the only outgoing interface, which is the one the event provider
		/// connects to.
		/// </summary>
		[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("CMXMLXC10BF.__XMLCheck\0\0"), 
	 Guid("345B2DB1-3889-4932-B7EA-42B614D5E385"), TypeLibType(TypeLibTypeFlags.FCanCreate),
	 ComImport]
	public class XMLCheckClass : _XMLCheck, XMLCheck, __XMLCheck_Event, _IExportOwner
	{

		[DispId (1610809367)]
		[MethodImpl (MethodImplOptions.InternalCall)]
		public virtual extern bool SetSystemRestrict([In] bool Flags, [In] bool Restrict, [In] int Later);

		[DispId (1610809368)]
		[MethodImpl (MethodImplOptions.InternalCall)]
		public virtual extern int ShowCheckSetting([In, MarshalAs (UnmanagedType.IDispatch)] object Owner);

		[DispId (1610809369)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetDataCheck();

		/// <summary>
		/// Only ModelessOwner is required. C# callers that omit the rest pass two empty strings and
		/// two zeros. The int result comes from the COM method's return value.
		/// </summary>
		[DispId (1610809370)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ShowCheckList([In, MarshalAs (UnmanagedType.IDispatch)] object ModelessOwner, [In, MarshalAs (UnmanagedType.BStr)] string Palam1 = "", [In, MarshalAs (UnmanagedType.BStr)] string Palam2 = "", [In] int Flags1 = 0, [In] int Flags2 = 0);

		[DispId (1610809371)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void HideCheckList();

		/// <summary>
		/// FileName is required and the other parameters default to empty strings and zeros.
		/// Execution is handled entirely by the COM object.
		/// </summary>
		[DispId (1610809372)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Start([In, MarshalAs (UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string Palam1 = "", [In, MarshalAs(UnmanagedType.BStr)] string Palam2 = "", [In] int Flags1 = 0, [In] int Flags2 = 0);

		/// <summary>
		/// These public members use DispIds 1610809377 to 1610809379, which differ from the
		/// 1610809349 to 1610809351 declared on _IExportOwner.
		/// </summary>
		[DispId (1610809377)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateProgress([In] float Percentage);

		[DispId (1610809378)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateStatus([In, MarshalAs(UnmanagedType.BStr)] string Status1, [In, MarshalAs(UnmanagedType.BStr)] string Status2);

		[DispId (1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool QuestionCancel();

		/// <summary>
		/// Explicit _IExportOwner implementations. Calls made through that interface bind
		/// separately from the public members above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void _IExportOwner.UpdateProgress([In] float Percentage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void _IExportOwner.UpdateStatus([In, MarshalAs(UnmanagedType.BStr)] string Status1, [In, MarshalAs(UnmanagedType.BStr)] string Status2);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool _IExportOwner.QuestionCancel();

		/// <summary>
		/// Extern events with no managed body. Adding or removing handlers goes through
		/// __XMLCheck_Event, whose provider advises the sink helpers.
		/// </summary>
		public virtual extern event __XMLCheck_UpdateProgressEventHandler __XMLCheck_Event_UpdateProgress;

		public virtual extern event __XMLCheck_UpdateStatusEventHandler __XMLCheck_Event_UpdateStatus;

		public virtual extern event __XMLCheck_FinishEventHandler Finish;

		public virtual extern event __XMLCheck_JumpEventHandler Jump;

		public virtual extern event __XMLCheck_ListHideEventHandler ListHide;

		public virtual extern event __XMLCheck_StartDataCheckEventHandler StartDataCheck;

		public virtual extern event __XMLCheck_SelectStandardEventHandler SelectStandard;

		public virtual extern event __XMLCheck_SelectStandardDesignEventHandler SelectStandardDesign;
	}

	/// <summary>
	/// Creatable export coclass. Its two members are forwarded by DispId.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), 
	 Guid("C4AE95FD-640E-4C83-AC1B-A0853FCB7D55"), TypeLibType(TypeLibTypeFlags.FCanCreate), 
	 ComImport]
	public class XMLExportClass
		: _XMLExport, XMLExport
	{

		/// <summary>
		/// Three values are passed to the COM object by value, and its bool return value is handed
		/// back.
		/// </summary>
		[DispId (1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool SetSystemRestrict([In] bool Flags, [In] bool Restrict, [In] int Later);

		[DispId (1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartWizard([In, Optional, MarshalAs (UnmanagedType.IDispatch), IDispatchConstant] object OwnerForm);
	}

	/// <summary>
	/// Creatable import coclass. Its one wizard member is forwarded to the COM object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), 
	 ComImport,
	 Guid("88AAE82E-7A4F-4ECB-B863-094EE1E2B3A2"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class XMLImportClass
		: _XMLImport, XMLImport
	{
		/// <summary>
		/// The wizard member here uses DispId 1610809347, not the 1610809350 used by the other
		/// wizard classes. The DispId must match this class's own interface.
		/// </summary>
		[DispId (1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartWizard([In, Optional, MarshalAs (UnmanagedType.IDispatch), IDispatchConstant] object OwnerForm);
	}
}
