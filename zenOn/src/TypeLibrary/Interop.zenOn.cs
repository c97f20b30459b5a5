/*
 * Connects COM connection-point events to .NET delegates for three event interfaces. Each event
 * provider wraps a source object as a connection point container. It finds the connection point
 * lazily on the first add. For every add it creates a new sink holding just that one delegate,
 * advises it, and keeps the sink with its cookie in a list. Each remove scans that list for the
 * first sink whose delegate equals the handler, unadvises it by cookie, and releases the
 * connection point once the last sink is gone.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace zenOn
{
	internal sealed partial class DPasswordsEvents_EventProvider : DPasswordsEvents_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor and read only by Init, to look up the connection point.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// One sink per live subscription, for all event kinds of this provider together. It is
		/// null before the first add and again after the last remove, and Init creates it together
		/// with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not yet connected or fully torn down. The add methods test it to decide
		/// whether Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the interface whose IID is built from the byte array
		/// below, and starts an empty sink list. It runs under the caller's lock, and runs again
		/// after each full teardown, so a provider can connect, disconnect and reconnect
		/// repeatedly.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			Guid riid = new Guid(new byte[]
			{
				131,
				60,
				174,
				235,
				137,
				226,
				210,
				17,
				152,
				99,
				8,
				0,
				9,
				171,
				180,
				146
			});
			// If this lookup throws, m_ConnectionPoint stays null, so the next add tries Init
			// again.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			this.m_ConnectionPoint = (IConnectionPoint)ppCP;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Gives the handler its own sink and its own advise cookie instead of sharing one sink.
		/// Adding the same handler twice yields two sinks, two cookies and two callbacks per event.
		/// </summary>
		public void add_UserChange(DPasswordsEvents_UserChangeEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DPasswordsEvents_SinkHelper sinkHelper = new DPasswordsEvents_SinkHelper();
				int dwCookie = 0;
				// Advise runs before the sink is stored, so an exception from Advise leaves the
				// list unchanged.
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				// The cookie is kept on the sink because Unadvise in the remove method needs it to
				// drop exactly this connection.
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_UserChangeDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Removes at most one subscription: the first sink whose UserChange delegate equals the
		/// handler. If the handler was added twice, each call drops only the earliest of its sinks.
		/// An unknown handler, or a call while no connection exists, changes nothing.
		/// </summary>
		public void remove_UserChange(DPasswordsEvents_UserChangeEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// count is read before any removal, so count <= 1 below means the match was
					// the last sink left.
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPasswordsEvents_SinkHelper sinkHelper = (DPasswordsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							// Sinks created by add_ValidatePassword have a null UserChange
							// delegate and are skipped, so both event kinds share one list without
							// clashing.
							if (sinkHelper.m_UserChangeDelegate != null && Convert.ToInt32(sinkHelper.m_UserChangeDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// After handlers A and B are added the list holds two sinks.
								// Removing A sees count 2 and keeps the connection point. Removing
								// B sees count 1, releases it and nulls both fields, so a later
								// add runs Init afresh.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same steps as add_UserChange, but the sink carries only the validate delegate.
		/// </summary>
		public void add_ValidatePassword(DPasswordsEvents_ValidatePasswordEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DPasswordsEvents_SinkHelper sinkHelper = new DPasswordsEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_ValidatePasswordDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Mirrors remove_UserChange, keyed on the validate delegate. The teardown test counts
		/// sinks of both kinds, so the connection point stays while any subscription of either kind
		/// is left.
		/// </summary>
		public void remove_ValidatePassword(DPasswordsEvents_ValidatePasswordEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPasswordsEvents_SinkHelper sinkHelper = (DPasswordsEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_ValidatePasswordDelegate != null && Convert.ToInt32(sinkHelper.m_ValidatePasswordDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only casts and stores the source; no COM connection is made until the first add. A
		/// source that is not an IConnectionPointContainer makes this cast throw
		/// InvalidCastException.
		/// </summary>
		public DPasswordsEvents_EventProvider(object source)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)source;
		}

		/// <summary>
		/// Touches no COM state; subscriptions end only through the remove methods.
		/// </summary>
		public void Dispose()
		{
			// C# cannot call Finalize directly (CS0245); no part of this class defines a finalizer, so the call did nothing.
			GC.SuppressFinalize(this);
		}
	}
}
namespace zenOn
{
	/// <summary>
	/// Receives the COM calls for one subscription and forwards each to its delegate. A provider
	/// sets just one of the three delegates, so the other two events reach this sink and are
	/// dropped. ClassInterfaceType.None means COM sees this class only through the event interface
	/// it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class DSapFunctionEvents_SinkHelper : DSapFunctionEvents
	{
		public DSapFunctionEvents_CallFinishedEventHandler m_CallFinishedDelegate;

		public DSapFunctionEvents_ActivityChangedEventHandler m_ActivityChangedDelegate;

		public DSapFunctionEvents_ServerCallEventHandler m_ServerCallDelegate;

		/// <summary>
		/// Advise cookie, written by the provider right after Advise; it is 0 until then.
		/// </summary>
		public int m_dwCookie;

		public void CallFinished(SapFunction sapFunction, tpSapError error)
		{
			if (this.m_CallFinishedDelegate != null)
			{
				this.m_CallFinishedDelegate(sapFunction, error);
			}
		}

		public void ActivityChanged(SapFunction sapFunction, tpSapActivity activity)
		{
			if (this.m_ActivityChangedDelegate != null)
			{
				this.m_ActivityChangedDelegate(sapFunction, activity);
			}
		}

		/// <summary>
		/// error is passed by ref, so a value the delegate writes flows back to the COM caller.
		/// With no delegate set, error returns unchanged.
		/// </summary>
		public void ServerCall(SapFunction sapFunction, ref tpSapError error)
		{
			if (this.m_ServerCallDelegate != null)
			{
				this.m_ServerCallDelegate(sapFunction, ref error);
			}
		}

		/// <summary>
		/// Internal, so sinks are created only inside this assembly, by the providers.
		/// </summary>
		internal DSapFunctionEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_CallFinishedDelegate = null;
			this.m_ActivityChangedDelegate = null;
			this.m_ServerCallDelegate = null;
		}
	}
}
namespace zenOn
{
	internal sealed partial class DSapFunctionEvents_EventProvider : DSapFunctionEvents_Event, IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds sinks for all three event kinds together; removal tells them apart by which
		/// delegate is non-null.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same lazy lookup as the other providers, but for this provider's own interface IID.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			Guid riid = new Guid(new byte[]
			{
				80,
				152,
				154,
				194,
				241,
				221,
				124,
				75,
				176,
				118,
				117,
				111,
				117,
				216,
				148,
				80
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			this.m_ConnectionPoint = (IConnectionPoint)ppCP;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes one handler through its own new sink and cookie; runs Init first when no
		/// connection point is held.
		/// </summary>
		public void add_CallFinished(DSapFunctionEvents_CallFinishedEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DSapFunctionEvents_SinkHelper sinkHelper = new DSapFunctionEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_CallFinishedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Drops the first sink whose CallFinished delegate equals the handler. If one CallFinished
		/// sink and one ServerCall sink exist, removing the CallFinished handler sees count 2 and
		/// keeps the connection point alive for the ServerCall sink.
		/// </summary>
		public void remove_CallFinished(DSapFunctionEvents_CallFinishedEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DSapFunctionEvents_SinkHelper sinkHelper = (DSapFunctionEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_CallFinishedDelegate != null && Convert.ToInt32(sinkHelper.m_CallFinishedDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same as add_CallFinished, with the sink carrying only the activity delegate.
		/// </summary>
		public void add_ActivityChanged(DSapFunctionEvents_ActivityChangedEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DSapFunctionEvents_SinkHelper sinkHelper = new DSapFunctionEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_ActivityChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Keyed on the activity delegate; sinks of the other two kinds are skipped but still count
		/// toward the teardown test.
		/// </summary>
		public void remove_ActivityChanged(DSapFunctionEvents_ActivityChangedEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DSapFunctionEvents_SinkHelper sinkHelper = (DSapFunctionEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_ActivityChangedDelegate != null && Convert.ToInt32(sinkHelper.m_ActivityChangedDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Subscribes a handler whose ref argument can hand an error value back through the sink to
		/// the COM caller.
		/// </summary>
		public void add_ServerCall(DSapFunctionEvents_ServerCallEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DSapFunctionEvents_SinkHelper sinkHelper = new DSapFunctionEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_ServerCallDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Keyed on the server-call delegate. The connection point is released only when this match
		/// was the provider's last sink of any kind.
		/// </summary>
		public void remove_ServerCall(DSapFunctionEvents_ServerCallEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DSapFunctionEvents_SinkHelper sinkHelper = (DSapFunctionEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_ServerCallDelegate != null && Convert.ToInt32(sinkHelper.m_ServerCallDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the source cast as a container. Connecting waits until an add method runs, and a
		/// wrong source type throws here.
		/// </summary>
		public DSapFunctionEvents_EventProvider(object source)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)source;
		}

		public void Dispose()
		{
			// C# cannot call Finalize directly (CS0245); no part of this class defines a finalizer, so the call did nothing.
			GC.SuppressFinalize(this);
		}
	}
}
namespace zenOn
{
	/// <summary>
	/// Forwards the four task events to whichever delegate the provider set. Each sink has exactly
	/// one delegate set, so it passes on only one of the four events.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class DTaskEvents_SinkHelper : DTaskEvents
	{
		public DTaskEvents_InitEventHandler m_InitDelegate;

		public DTaskEvents_MainEventHandler m_MainDelegate;

		public DTaskEvents_TimerEventHandler m_TimerDelegate;

		public DTaskEvents_ExitEventHandler m_ExitDelegate;

		public int m_dwCookie;

		/// <summary>
		/// This is the COM event method, unrelated to the provider's private Init that sets up the
		/// connection point.
		/// </summary>
		public void Init()
		{
			if (this.m_InitDelegate != null)
			{
				this.m_InitDelegate();
			}
		}

		public void Main()
		{
			if (this.m_MainDelegate != null)
			{
				this.m_MainDelegate();
			}
		}

		/// <summary>
		/// Passes the value from the COM caller to the delegate unchanged.
		/// </summary>
		public void Timer(int value)
		{
			if (this.m_TimerDelegate != null)
			{
				this.m_TimerDelegate(value);
			}
		}

		public void Exit()
		{
			if (this.m_ExitDelegate != null)
			{
				this.m_ExitDelegate();
			}
		}

		internal DTaskEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_InitDelegate = null;
			this.m_MainDelegate = null;
			this.m_TimerDelegate = null;
			this.m_ExitDelegate = null;
		}
	}
}
namespace zenOn
{
	internal sealed partial class DTaskEvents_EventProvider : DTaskEvents_Event, IDisposable
	{
		/// <summary>
		/// Read only by Init; stays set after teardown, so reconnecting reuses the same source.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same lookup as the other providers, with this interface's IID.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			Guid riid = new Guid(new byte[]
			{
				166,
				141,
				116,
				50,
				144,
				137,
				199,
				64,
				176,
				132,
				197,
				46,
				45,
				217,
				239,
				231
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			this.m_ConnectionPoint = (IConnectionPoint)ppCP;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Subscribes to the event named Init. This call may itself run the provider's private Init
		/// when no connection point is held.
		/// </summary>
		public void add_Init(DTaskEvents_InitEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DTaskEvents_SinkHelper sinkHelper = new DTaskEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_InitDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Removes the first sink whose Init delegate equals the handler; if none matches, the list
		/// and connection stay untouched.
		/// </summary>
		public void remove_Init(DTaskEvents_InitEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DTaskEvents_SinkHelper sinkHelper = (DTaskEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_InitDelegate != null && Convert.ToInt32(sinkHelper.m_InitDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same subscription steps, with the sink carrying only the main delegate.
		/// </summary>
		public void add_Main(DTaskEvents_MainEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DTaskEvents_SinkHelper sinkHelper = new DTaskEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_MainDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Keyed on the main delegate; count is read before RemoveAt, so count &lt;= 1 still means
		/// the match was the last sink.
		/// </summary>
		public void remove_Main(DTaskEvents_MainEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DTaskEvents_SinkHelper sinkHelper = (DTaskEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_MainDelegate != null && Convert.ToInt32(sinkHelper.m_MainDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Subscribes a timer handler; each call adds a separate sink, even for a handler that is
		/// already subscribed.
		/// </summary>
		public void add_Timer(DTaskEvents_TimerEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DTaskEvents_SinkHelper sinkHelper = new DTaskEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_TimerDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Keyed on the timer delegate; one call undoes one earlier add_Timer of the same handler.
		/// </summary>
		public void remove_Timer(DTaskEvents_TimerEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DTaskEvents_SinkHelper sinkHelper = (DTaskEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_TimerDelegate != null && Convert.ToInt32(sinkHelper.m_TimerDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same subscription steps, with the sink carrying only the exit delegate.
		/// </summary>
		public void add_Exit(DTaskEvents_ExitEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DTaskEvents_SinkHelper sinkHelper = new DTaskEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_ExitDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Keyed on the exit delegate. After the last sink of any kind goes, both fields are null
		/// and the next add reconnects through Init.
		/// </summary>
		public void remove_Exit(DTaskEvents_ExitEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DTaskEvents_SinkHelper sinkHelper = (DTaskEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_ExitDelegate != null && Convert.ToInt32(sinkHelper.m_ExitDelegate.Equals(handler)) != 0)
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
							if (index >= count)
							{
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only casts and stores the source; the COM connection waits for the first add.
		/// </summary>
		public DTaskEvents_EventProvider(object source)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)source;
		}

		public void Dispose()
		{
			// C# cannot call Finalize directly (CS0245); no part of this class defines a finalizer, so the call did nothing.
			GC.SuppressFinalize(this);
		}
	}
}
