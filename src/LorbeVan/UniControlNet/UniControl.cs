/*
 * Wraps the native camera-control driver in static members. Init starts the driver and registers
 * one unmanaged notification block, and Release frees that block and stops the driver. The
 * camera-wide methods and properties each forward a driver call and turn a nonzero status into a
 * UniControlException. Driver notifications enter through OnNotification, are dispatched by
 * HandleEvents and are raised on the public static events, each backed by a static delegate field.
 * The node-list event also keeps a handler count, which SetIPConfiguration consults through
 * WaitForInitialEnumeration.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
	public class UniControl
	{
		/// <summary>
		/// Passed to Init; only enUseFrameStart changes anything, adding the FrameStart bit to the
		/// notification mask.
		/// </summary>
		public enum enUniControlInit
		{
			enNotSet = 0,
			enUseFrameStart = 1
		}

		/// <summary>
		/// Values 0 to 5 serve both as bit positions in Init's event mask and as the event codes
		/// OnNotification casts from the driver.
		/// </summary>
		public enum UniEventType
		{
			NodeListChanged,
			BusReset,
			FrameReady,
			FrameStart,
			FrameDropped,
			FrameError
		}

		public delegate void OnNodelistChangeHandler();

		public delegate void OnBusResetHandler();

		public delegate void OnFrameReadyHandler(uint cam_id);

		public delegate void OnFrameStartHandler(uint cam_id);

		public delegate void OnFrameDroppedHandler(uint cam_id);

		public delegate void OnFrameErrorHandler(uint cam_id);

		private static OnBusResetHandler m_onBusReset;

		private static OnFrameReadyHandler m_onFrameReady;

		private static OnFrameStartHandler m_onFrameStart;

		private static OnFrameDroppedHandler m_onFrameDropped;

		private static OnFrameErrorHandler m_onFrameError;

		/// <summary>
		/// Cleared by the first Init, so the callback delegate is created once and later Init calls
		/// reuse that same instance.
		/// </summary>
		private static bool first_time = true;

		/// <summary>
		/// Unmanaged registration block passed to UCC_RegisterNotification; non-null only after a
		/// successful Init and until the next Init or Release.
		/// </summary>
		private unsafe static EventData* m_EventData = null;

		/// <summary>
		/// The default value, with Ticks 0, means unset; the first WaitForInitialEnumeration call
		/// that runs while no node-list handler is counted stamps it.
		/// </summary>
		private static DateTime m_InitTime = default(DateTime);

		/// <summary>
		/// Adds minus effective removes on OnNodeListChanged; while it is zero, SetIPConfiguration
		/// may sleep before calling the driver.
		/// </summary>
		private static uint m_nodeListChangedHandlerCount = 0u;

		private static OnNodelistChangeHandler m_onNodeListChanged;

		/// <summary>
		/// The callback handed to the driver, kept here so it is not collected while the driver
		/// holds it.
		/// </summary>
		private static NativeMethods.NotificationCallback m_notificationCallback;

		public static event OnNodelistChangeHandler OnNodeListChanged
		{
			add
			{
				// Every add counts, even of a handler already subscribed, matching
				// Delegate.Combine, which keeps duplicates in the invocation list.
				InternalOnNodeListChanged += value;
				m_nodeListChangedHandlerCount++;
			}
			remove
			{
				// The count goes down only when the handler was there to be removed.
				OnNodelistChangeHandler before = m_onNodeListChanged;
				InternalOnNodeListChanged -= value;
				if (before != m_onNodeListChanged)
				{
					m_nodeListChangedHandlerCount--;
				}
			}
		}

		[SpecialName]
		public static void raise_OnNodeListChanged()
		{
			raise_InternalOnNodeListChanged();
		}

		/// <summary>
		/// The Synchronized accessors lock on the UniControl type, so two threads subscribing at
		/// once cannot overwrite each other's combined delegate; the other events work the same
		/// way.
		/// </summary>
		public static event OnBusResetHandler OnBusReset
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onBusReset = (OnBusResetHandler)Delegate.Combine(m_onBusReset, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onBusReset = (OnBusResetHandler)Delegate.Remove(m_onBusReset, value);
			}
		}

		[SpecialName]
		protected static void raise_OnBusReset()
		{
			// Reading the field into a local first means a remove on another thread cannot null it
			// between the check and the call.
			OnBusResetHandler onBusResetHandler = m_onBusReset;
			if (onBusResetHandler != null)
			{
				onBusResetHandler();
			}
		}

		public static event OnFrameReadyHandler OnFrameReady
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onFrameReady = (OnFrameReadyHandler)Delegate.Combine(m_onFrameReady, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onFrameReady = (OnFrameReadyHandler)Delegate.Remove(m_onFrameReady, value);
			}
		}

		[SpecialName]
		protected static void raise_OnFrameReady(uint cam_id)
		{
			OnFrameReadyHandler onFrameReadyHandler = m_onFrameReady;
			if (onFrameReadyHandler != null)
			{
				onFrameReadyHandler(cam_id);
			}
		}

		public static event OnFrameStartHandler OnFrameStart
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onFrameStart = (OnFrameStartHandler)Delegate.Combine(m_onFrameStart, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onFrameStart = (OnFrameStartHandler)Delegate.Remove(m_onFrameStart, value);
			}
		}

		[SpecialName]
		protected static void raise_OnFrameStart(uint cam_id)
		{
			OnFrameStartHandler onFrameStartHandler = m_onFrameStart;
			if (onFrameStartHandler != null)
			{
				onFrameStartHandler(cam_id);
			}
		}

		public static event OnFrameDroppedHandler OnFrameDropped
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onFrameDropped = (OnFrameDroppedHandler)Delegate.Combine(m_onFrameDropped, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onFrameDropped = (OnFrameDroppedHandler)Delegate.Remove(m_onFrameDropped, value);
			}
		}

		[SpecialName]
		protected static void raise_OnFrameDropped(uint cam_id)
		{
			OnFrameDroppedHandler onFrameDroppedHandler = m_onFrameDropped;
			if (onFrameDroppedHandler != null)
			{
				onFrameDroppedHandler(cam_id);
			}
		}

		public static event OnFrameErrorHandler OnFrameError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onFrameError = (OnFrameErrorHandler)Delegate.Combine(m_onFrameError, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onFrameError = (OnFrameErrorHandler)Delegate.Remove(m_onFrameError, value);
			}
		}

		[SpecialName]
		protected static void raise_OnFrameError(uint cam_id)
		{
			OnFrameErrorHandler onFrameErrorHandler = m_onFrameError;
			if (onFrameErrorHandler != null)
			{
				onFrameErrorHandler(cam_id);
			}
		}

		private static event OnNodelistChangeHandler InternalOnNodeListChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_onNodeListChanged = (OnNodelistChangeHandler)Delegate.Combine(m_onNodeListChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_onNodeListChanged = (OnNodelistChangeHandler)Delegate.Remove(m_onNodeListChanged, value);
			}
		}

		[SpecialName]
		protected static void raise_InternalOnNodeListChanged()
		{
			OnNodelistChangeHandler onNodelistChangeHandler = m_onNodeListChanged;
			if (onNodelistChangeHandler != null)
			{
				onNodelistChangeHandler();
			}
		}

		/// <summary>
		/// Sleeps until two seconds have passed since the first qualifying call, but only while no
		/// node-list handler is counted. Example: the first call stamps the time and sleeps about
		/// 2000 ms; a call from another thread 500 ms later sleeps about 1500 ms; later calls
		/// return at once.
		/// </summary>
		private static void WaitForInitialEnumeration()
		{
			if (m_nodeListChangedHandlerCount <= 0)
			{
				if (m_InitTime.Ticks == 0)
				{
					m_InitTime = DateTime.Now;
				}
				uint elapsed = (uint)(DateTime.Now - m_InitTime).TotalMilliseconds;
				if (elapsed < 2000u)
				{
					Thread.Sleep(2000 - (int)elapsed);
				}
			}
		}

		/// <summary>
		/// Public, so it can be called directly as well as from OnNotification; a type outside the
		/// six values matches no case and raises nothing.
		/// </summary>
		public static void HandleEvents(UniEventType type, uint cam_id)
		{
			switch (type)
			{
			case UniEventType.NodeListChanged:
				raise_OnNodeListChanged();
				break;
			case UniEventType.BusReset:
				raise_OnBusReset();
				break;
			case UniEventType.FrameReady:
				raise_OnFrameReady(cam_id);
				break;
			case UniEventType.FrameStart:
				raise_OnFrameStart(cam_id);
				break;
			case UniEventType.FrameDropped:
				raise_OnFrameDropped(cam_id);
				break;
			case UniEventType.FrameError:
				raise_OnFrameError(cam_id);
				break;
			}
		}

		/// <summary>
		/// Starts the driver and registers one callback for node-list change, bus reset and the
		/// frame events; frame start only with enUseFrameStart.
		/// </summary>
		public unsafe static void Init(enUniControlInit Mode)
		{
			uint status = (uint)NativeMethods.UCC_Init();
			if (0u != status)
			{
				throw new UniControlException(0u, status);
			}
			// Every registration therefore wraps the same delegate instance, the one
			// m_notificationCallback keeps alive.
			if (first_time)
			{
				m_notificationCallback = new NativeMethods.NotificationCallback(OnNotification);
				first_time = false;
			}
			// A block left from an earlier Init is released before a new one is built, so a failed
			// registration leaves none held.
			if (m_EventData != null)
			{
				NativeMethods.DeleteEventData(m_EventData, 1u);
				m_EventData = null;
			}
			// With NodeListChanged at bit 0 through FrameError at bit 5, this mask is 1+2+4+16+32
			// = 55 (0x37); enUseFrameStart adds 8, for 63 (0x3F).
			uint mask = (1u << (int)UniEventType.NodeListChanged) | (1u << (int)UniEventType.BusReset) | (1u << (int)UniEventType.FrameReady) | (1u << (int)UniEventType.FrameDropped) | (1u << (int)UniEventType.FrameError);
			if (Mode == enUniControlInit.enUseFrameStart)
			{
				mask |= 1u << (int)UniEventType.FrameStart;
			}
			// The block is zeroed before the mask and callback pointer are filled in, so any other
			// fields reach the driver as zero.
			EventData* eventData = (EventData*)Marshal.AllocHGlobal(sizeof(EventData));
			*eventData = default(EventData);
			eventData->EventMask = mask;
			eventData->Callback = Marshal.GetFunctionPointerForDelegate(m_notificationCallback);
			status = (uint)NativeMethods.UCC_RegisterNotification(eventData);
			// On failure the new block is freed here and m_EventData stays null.
			if (0u != status)
			{
				Marshal.FreeHGlobal((IntPtr)eventData);
				throw new UniControlException(0u, status);
			}
			m_EventData = eventData;
		}

		/// <summary>
		/// The driver's event code is cast straight to UniEventType, and the context pointer is
		/// ignored.
		/// </summary>
		private static void OnNotification(uint eventType, uint camId, IntPtr context)
		{
			HandleEvents((UniEventType)eventType, camId);
		}

		public unsafe static void Release()
		{
			if (m_EventData != null)
			{
				NativeMethods.DeleteEventData(m_EventData, 1u);
			}
			// Cleared before UCC_Release is called, so even when release fails and throws, no
			// block remains referenced.
			m_EventData = null;
			uint status = (uint)NativeMethods.UCC_Release();
			if (0u != status)
			{
				throw new UniControlException(0u, status);
			}
		}

		public static bool DetectExternallyControlledCameras
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				E_UNI_FEATURE_STATE state = (value ? E_UNI_FEATURE_STATE.E_UNI_FEATURE_ON : E_UNI_FEATURE_STATE.E_UNI_FEATURE_OFF);
				// The feature is set on camera id 0, meaning all cameras. The property is
				// write-only.
				uint status = (uint)NativeMethods.UCC_SetFeatureStatus(0u, (uint)enUniFeature.DetectExternallyControlledCameras, (uint)state);
				if (0u != status)
				{
					throw new UniControlException(0u, status);
				}
			}
		}

		public static bool ListAllCameras
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				E_UNI_FEATURE_STATE state = (value ? E_UNI_FEATURE_STATE.E_UNI_FEATURE_ON : E_UNI_FEATURE_STATE.E_UNI_FEATURE_OFF);
				// The feature is set on camera id 0. The property is write-only.
				uint status = (uint)NativeMethods.UCC_SetFeatureStatus(0u, (uint)enUniFeature.ListAllCameras, (uint)state);
				if (0u != status)
				{
					throw new UniControlException(0u, status);
				}
			}
		}

		public static void CloseAllCameras()
		{
			// This driver call returns a signed status; it is cast to uint only to build the
			// exception.
			int status = NativeMethods.UCC_CloseAllCameras();
			if (0 != status)
			{
				throw new UniControlException(0u, (uint)status);
			}
		}

		public static void ReconnectAllCameras([MarshalAs(UnmanagedType.U1)] bool AutoReLoadSettings)
		{
			uint autoReload = (AutoReLoadSettings ? 1u : 0u);
			uint status = (uint)NativeMethods.UCC_ReconnectAllCameras(autoReload);
			if (0u != status)
			{
				throw new UniControlException(0u, status);
			}
		}

		public static void DisconnectAllCameras()
		{
			uint status = (uint)NativeMethods.UCC_DisconnectAllCameras();
			if (0u != status)
			{
				throw new UniControlException(0u, status);
			}
		}

		public static void SetIPConfiguration(uint cameraId, IPConfigurationInfo value)
		{
			WaitForInitialEnumeration();
			// Only IpAddress is checked for IPv4; a null address passes the check and is sent as
			// 0.
			if (value.IpAddress != null && value.IpAddress.AddressFamily != AddressFamily.InterNetwork)
			{
				throw new UniControlException(cameraId, "LorbeVan::UniControlNet::UniControl::SetIPConfiguration only supports IP4 addresses");
			}
			uint status = (uint)NativeMethods.UCC_IpConfiguration_Set(cameraId, (uint)value.ConfigurationMode, (uint)((value.IpAddress == null) ? 0 : value.IpAddress.Address), (uint)((value.SubnetMask == null) ? 0 : value.SubnetMask.Address), (uint)((value.DefaultGateway == null) ? 0 : value.DefaultGateway.Address));
			if (0u != status)
			{
				throw new UniControlException(cameraId, status);
			}
		}
	}
}
