using System;
using System.IO;
using System.Threading;
using TorveLin;
using TorveLin.IO;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using TorveLin.IO.Bluetooth;
using TorveLin.IO.Serial;
using TorveLin.Gps.Emulators;

namespace TorveLin.Gps {
	/// <summary>Provides a decoder stream for data received from a GPS device.</summary>
	/// <remarks>This component can be used to parse NMEA sentence received from a GPS, connected either by serial cable (wired) or Bluetooth.</remarks>
	[Serializable]
	[ToolboxBitmap("Interpreter.bmp")]
	public abstract class Interpreter : Component
	{
		/// <summary>Fires when the attempt to connect to the GPS device has begun.</summary>
		/// <remarks>Provides an opportunity to cancel the connection.</remarks>
		public event CancelableEventHandler Connecting;

		/// <summary>Fires after a connection has been successfully established.</summary>
		public event EventHandler Connected;

		/// <summary>Fires when the GPS device is about to disconnect.</summary>
		public event EventHandler Disconnecting;

		/// <summary>Fires after the connection between the application and the GPS device has shut down.</summary>
		public event EventHandler Disconnected;

		/// <summary>Fires when a recoverable exception has occurred while attempting to interact with a device.</summary>
		public event ExceptionEventHandler TimeoutOccurred;

		/// <summary>Fires when an exception has occurred while attempting to interact with a device.</summary>
		public event ExceptionEventHandler ExceptionOccurred;

		private const int MaximumGracefulShutdownTime = 500;
		private Stream pBaseStream;
		private Thread ParsingThread;
		private ExecutionState pState = ExecutionState.Stopped;
		private ManualResetEvent ParsingWaitHandle = new ManualResetEvent(false);
		private ManualResetEvent PausingWaitHandle = new ManualResetEvent(false);
		private ManualResetEvent ParsingIterationCompleteWaitHandle = new ManualResetEvent(false);
		private bool pIsInitialized;
		private string pThreadName;
		private TimeSpan pReadTimeout = TimeSpan.FromSeconds(5);
		private TimeSpan pWriteTimeout = TimeSpan.FromSeconds(5);
		private bool pIsRecording = false;
		private Stream pRecordingStream;
		private object RecordingSyncRoot = new object();
		private Packet pLastPacketReceived;
		private Packet pLastPacketSent;
		private int _MaximumReconnectionAttempts = -1;
		private int _CurrentReconnectionAttempts;
		private object StateChangeSyncRoot = new object();

		/// <summary>Indicates the name of the protocol handled by the interpreter.</summary>
		[Category("Data"), Description("Indicates the name of the protocol handled by the interpreter.")]
		public abstract string Protocol { get; }

		/// <summary>Provide a default constructor for the <see cref="Interpreter"/>.</summary>
		private Interpreter()
		{
			// Each concrete interpreter type is registered with Devices on every construction.
			Devices.RegisterInterpreter(GetType());
			Reset();
		}

		/// <summary>Destructor.</summary>
		~Interpreter()
		{ Dispose(true); }

		/// <summary>
		/// Tears down the object like Dispose but passes leaveStreamOpen, so the base stream and
		/// parsing stream stay usable by whatever else holds them.
		/// </summary>
		internal void DisposeWithoutClosingStream()
		{
			try {
				// Both this path and Dispose return early in Disposing or Disposed, so whichever
				// runs first wins and later calls do nothing.
				if (pState == ExecutionState.Disposed || pState == ExecutionState.Disposing) {
					// Already disposed or disposing
					return;
				}

				// The finalizer is suppressed first so a second dispose pass cannot start while
				// this one is in progress.
				GC.SuppressFinalize(this);

				// Mark it as disposing
				pState = ExecutionState.Disposing;

				// Detach events
				Connecting = null;
				Connected = null;
				Disconnecting = null;
				Disconnected = null;
				TimeoutOccurred = null;
				ExceptionOccurred = null;

				// Cleanup
				try {
					Stop(true);
				} catch {
				}
				try {
					StopRecording();
				} catch {
				}
				// The handles are closed after Stop, because the parsing thread may still wait on
				// or set them until it has ended.
				if (!PausingWaitHandle.SafeWaitHandle.IsClosed) {
					try {
						PausingWaitHandle.Close();
					} catch {
					}
				}
				if (!ParsingWaitHandle.SafeWaitHandle.IsClosed) {
					try {
						ParsingWaitHandle.Close();
					} catch {
					}
				}
				if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsClosed) {
					try {
						ParsingIterationCompleteWaitHandle.Close();
					} catch {
					}
				}

				// We're disposed!
				pState = ExecutionState.Disposed;
				Thread.Sleep(0);
			} catch {
			} finally {
				base.Dispose(true);
			}
		}

		/// <summary>Disposes of the resources used by this instance.</summary>
		/// <param name="disposing">True to indicate the method was called from the public interface, false to indicate the object is being finalized.</param>
		protected override void Dispose(bool disposing)
		{
			try {
				if (pState == ExecutionState.Disposed || pState == ExecutionState.Disposing) {
					// Already disposed or disposing
					return;
				}

				GC.SuppressFinalize(this);

				// Stop is skipped when the interpreter never left Stopped, so no Disconnecting or
				// Disconnected events are raised for a connection that was never started.
				bool hasNotStartedUp = pState == ExecutionState.Stopped;

				// Mark as disposing
				pState = ExecutionState.Disposing;

				// Detach events
				Connecting = null;
				Connected = null;
				Disconnecting = null;
				Disconnected = null;
				TimeoutOccurred = null;
				ExceptionOccurred = null;

				// Cleanup to prevent exceptions from being
				//	thrown by finalizer.
				if (!hasNotStartedUp) {
					try {
						Stop();
					} catch {
					}
				}
				try {
					StopRecording();
				} catch {
				}
				if (!PausingWaitHandle.SafeWaitHandle.IsClosed) {
					try {
						PausingWaitHandle.Close();
					} catch {
					}
				}
				if (!ParsingWaitHandle.SafeWaitHandle.IsClosed) {
					try {
						ParsingWaitHandle.Close();
					} catch {
					}
				}
				if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsClosed) {
					try {
						ParsingIterationCompleteWaitHandle.Close();
					} catch {
					}
				}

				// We're disposed!
				pState = ExecutionState.Disposed;
				Thread.Sleep(0);
			} catch {
			} finally {
				base.Dispose(disposing);
			}
		}

		/// <summary>Indicates the maximum number of times to attempt to
		/// automatically reconnect the interpreter in the event of a
		/// <see cref="TimeoutException"/>.</summary>
		/// <remarks>A value of <b>-1</b> indicates infinite auto-reconnect attempts.  A value of <b>0</b> disables auto-reconnection attempts.</remarks>
		/// <exception cref="ArgumentOutOfRangeException">When a value of less than <b>-1</b> is specified.</exception>
		public int MaximumReconnectionAttempts {
			// -1 means retry forever, 0 means no retry, and N means up to N consecutive timeout
			// reconnects.
			get { return _MaximumReconnectionAttempts; }
			set {
				if(value < -1) {
					throw new ArgumentOutOfRangeException("The number of maximum reconnection attempts must be -1 or greater.  A value of -1 indicates infinite reconnection attempts and 0 indicates no reconnection attempt.");
				}
				_MaximumReconnectionAttempts = value;
			}
		}

		/// <summary>Fires the <see cref="Connecting"/> event.</summary>
		/// <param name="e">An instance of <see cref="CancelableEventArgs"/> that contains event data.</param>
		protected virtual void OnConnecting(CancelableEventArgs e) {
			try {
				// Connecting is invoked synchronously so a handler can set Canceled before the
				// caller reads it. Exceptions from handlers are swallowed.
				if (Connecting != null) { DynamicEvent.Invoke(Connecting, this, e); }
			} catch {
			}
		}

		/// <summary>Fires the <see cref="Connected"/> event.</summary>
		protected virtual void OnConnected() {
			try {
				// This is raised with BeginInvoke, so handlers may run after later state changes
				// and must not assume the interpreter is still connected.
				if (Connected != null) { DynamicEvent.BeginInvoke(Connected, this, EventArgs.Empty); }
			} catch {
			}
		}

		/// <summary>Fires the <see cref="Disconnecting"/> event.</summary>
		protected virtual void OnDisconnecting() {
			try {
				if (Disconnecting != null) { DynamicEvent.BeginInvoke(Disconnecting, this, EventArgs.Empty); }
			} catch {
			}
		}

		/// <summary>Fires the <see cref="Disconnected"/> event.</summary>
		protected virtual void OnDisconnected() {
			// Reset runs on every disconnect, including the one inside a restart, so state decoded
			// before the reconnect is discarded.
			Reset();
			// Disconnected is queued only when the state is Stopped. During a reconnect (Resuming)
			// the state has not reached Stopped, so handlers see only the final disconnect.
			if (Disconnected != null && pState == ExecutionState.Stopped) {
				DynamicEvent.BeginInvoke(Disconnected, this, EventArgs.Empty);
			}
		}

		private delegate void StartDelegate();

		private StartDelegate StartDelegateInstance = null;

		/// <summary>Starts the interpreter running in the background.</summary>
		/// <param name="callback">An optional asynchronous callback, to be called when the operation completes.</param>
		/// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
		/// <returns>An IAsyncResult that references the asynchronous request.</returns>
		public IAsyncResult BeginStart(AsyncCallback callback, object state)
		{
			// Only one delegate instance is kept. Overlapping BeginStart calls replace it, and
			// EndStart then ends the most recent one.
			StartDelegateInstance = new StartDelegate(Start);
			return StartDelegateInstance.BeginInvoke(callback, state);
		}

		/// <summary>Ends a call to <see cref="BeginStart"/>.</summary>
		/// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
		public void EndStart(IAsyncResult asyncResult)
		{
			StartDelegateInstance.EndInvoke(asyncResult);
		}

		/// <summary>Controls the stream responsible for reading raw data from the underlying stream.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Data"), Description("Controls the stream responsible for reading raw data from the underlying stream.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public virtual Stream BaseStream {
			get { return pBaseStream; }
			set {
				if (pState == ExecutionState.Disposed)
					throw new ObjectDisposedException(pBaseStream == null ? "Null" : pBaseStream.GetType().ToString(), "The base stream for the interpreter cannot be changed because the Interpreter has been disposed.");
				// The old stream is closed under the state lock so the parsing thread, Stop and
				// Restart never see a half-swapped stream.
				lock(StateChangeSyncRoot) {
					if (pBaseStream != null)
						pBaseStream.Close();
					pBaseStream = value;
					OnBaseStreamChanged(pBaseStream);
				}
			}
		}

		/// <summary>Indicates the current execution state of the interpreter.</summary>
		[Category("Behavior"), Description("Indicates the current execution state of the interpreter.")]
		public ExecutionState State {
			get { return pState; }
		}

		/// <summary>Observer method that fires after the base stream has been set.</summary>
		/// <param name="baseStream"><see cref="BaseStream"/></param>
		protected virtual void OnBaseStreamChanged(Stream baseStream)
		{}

		/// <summary>Controls the maximum amount of time allowed for read operations to complete successfully.</summary>
		[Category("Behavior"), Description("Controls the maximum amount of time allowed for read operations to complete successfully.")]
		public virtual TimeSpan ReadTimeout {
			get { return pReadTimeout; }
			set {
				if (pReadTimeout.Equals(value))
					return;
				pReadTimeout = value;
			}
		}

		/// <summary>Controls the maximum amount of time allowed for write operations to complete successfully.</summary>
		[Category("Behavior"), Description("Controls the maximum amount of time allowed for write operations to complete successfully.")]
		public virtual TimeSpan WriteTimeout {
			get { return pWriteTimeout; }
			set {
				if (pWriteTimeout.Equals(value))
					return;
				pWriteTimeout = value;
			}
		}

		/// <summary>Indicates if data being sent to and from the underlying stream is being recorded.</summary>
		[Category("Data"), Description("Indicates if data being sent to and from the underlying stream is being recorded.")]
		public virtual bool IsRecording {
			get { return pIsRecording; }
		}

		/// <summary>Clones the stream assigned to <see cref="BaseStream"/> to allow a thread to independently
		/// read and write from the same stream.</summary>
		/// <returns>A stream.</returns>
		/// <exception cref="InvalidOperationException">When the underlying stream does not support cloning.</exception>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode=true)]
		private Stream GetFreshStream()
		{
			if (pBaseStream == null) {
				// Use a default GPS stream, since the stream is required to communicate with
				//	the GPS device.
				return new GpsStream(Protocol);
			} else {
				if (pBaseStream is GpsStream) {
					GpsStream gpsStream = (GpsStream)pBaseStream;
					return gpsStream.Clone();
				} else if (pBaseStream is SerialStream) {
					SerialStream serialStream = (SerialStream)pBaseStream;
					return serialStream.Clone();
				} else if (pBaseStream is BluetoothStream) {
					BluetoothStream bluetoothStream = (BluetoothStream)pBaseStream;
					return bluetoothStream.Clone();
				} else if (pBaseStream is Emulator) {
					Emulator emulator = (Emulator)pBaseStream;
					return emulator.Clone();
				} else
					throw new InvalidOperationException("The current " + pBaseStream.GetType().ToString() + " providing data to the interpreter was not recognized and therefore could not be cloned.  Please restart the interpreter with a new Stream manually, or provide a GpsStream.");
			}
		}

		/// <summary>Recreates the stream and reconnects it to the communications port in the event of failure.</summary>
		/// <exception cref="ObjectDisposedException">The interpreter was disposed during the restart, so no restart is processed.</exception>
		/// <exception cref="InvalidOperationException">The interpreter is in a state in which it cannot accept a restart request.</exception>
		public void Restart()
		{
			// The whole reconnect runs under the state lock. This blocks Start, Stop and Pause,
			// and it makes the parsing thread sit in its transitional-state sleep for the
			// duration.
			lock (StateChangeSyncRoot) {
				// Are we already traversing the loop - this prevents this.Start() from being called during a restart?
				if (pState == ExecutionState.Restarting || pState == ExecutionState.Resuming || pState == ExecutionState.Starting) {
					// We have no work to do; return.
				} else if (pState == ExecutionState.Running) {
					// Indicate we're restarting the interpreter.
					pState = ExecutionState.Resuming;

					// As long as the interpreter is in the Resuming state, we're supposed to be resuming it.
					while (pState == ExecutionState.Resuming) {
						// Raise the disconnecting event
						OnDisconnecting();

						// Establish a new stream for the interpreter
						try {
							if (pBaseStream != null)
								pBaseStream.Close();
						} catch {
							// If there is an exception, capture it.  We don't generally want Stop()
							//	to ever throw exceptions.
						} finally {
							// Raise the disconnected event
							OnDisconnected();
						}

						// Raise the connecting event to indicate we're connecting on a new thread to the device.
						try {
							CancelableEventArgs e = new CancelableEventArgs(false);
							OnConnecting(e);
							if (e.Canceled)
								throw new InvalidOperationException("The attempt to connect to the GPS device has been cancelled during the Connecting event.");
						} catch {
							OnDisconnecting();
							OnDisconnected();
							throw;
						}
						try {
							// The BaseStream setter closes the previous stream before it stores
							// the new one. The Length read forces the new stream to open or
							// connect, so a failure surfaces here and not on the parsing thread.
							BaseStream = GetFreshStream();
							long PlaceholderVar = pBaseStream.Length;
						} catch {
							OnDisconnecting();
							OnDisconnected();
							throw;
						}

						// Raise the connected event; exceptions will be routed to the exception event
						OnConnected();

						// Give it all kind of time to communicate with the device.
						Application.DoEvents();
						// This sleep is taken while holding the state lock, so Stop and Pause
						// called from other threads block for at least one second during a
						// restart.
						Thread.Sleep(1000);

						// At this point, everything is fine, so we can safely set the state back to running.
						pState = ExecutionState.Running;
					}
				} else if (pState == ExecutionState.Stopped) {
					// From Stopped, a fresh stream is cloned from the current one before Start. A
					// plain Stream that is not of a recognised type makes GetFreshStream throw
					// here.
					BaseStream = GetFreshStream();
					Start();
				} else if (pState == ExecutionState.DeviceSuspending) {
					// We have no work to do; return.
				} else if (pState == ExecutionState.Disposing || pState == ExecutionState.Disposed) {
					throw new ObjectDisposedException(pBaseStream == null ? "Null" : pBaseStream.GetType().ToString(), "The interpreter was been shut down as a result of calling the Dispose method.  Please create a new instance and call the Restart method again.");
				} else if (pState == ExecutionState.DeviceResuming) {
					// We have no work to do; return.
				} else {
					throw new InvalidOperationException("The interpreter is " + pState.ToString() + ", which is an unhandled state to process a restart request.");
				}
			}
			Thread.Sleep(0);
		}

		/// <summary>Starts the decoder thread so it begins reading GPS data.</summary>
		/// <exception cref="ObjectDisposedException">The <see cref="Interpreter"/> has been disposed and can therefore not be restarted.</exception>
		/// <exception cref="InvalidOperationException">An existing stream is being used, but it is closed.</exception>
		public void Start()
		{
			// Start does nothing in any state other than Stopped. That includes the disposed
			// states, so the ObjectDisposedException check below is never reached.
			if (pState != ExecutionState.Stopped) {
				// Nothing to do; short circuit
				return;
			}
			if (pState == ExecutionState.Disposing || pState == ExecutionState.Disposed) {
				// Disposed objects cannot be restarted
				throw new ObjectDisposedException(pBaseStream == null ? "Null" : pBaseStream.GetType().ToString(), "The interpreter was been shut down as a result of calling the Dispose method.  Please create a new instance and call the Start method again.");
			}
			// Reset is run once per instance before the first start. pIsInitialized is never
			// cleared in the shown code.
			if (!pIsInitialized) {
				try {
					Reset();
					pIsInitialized = true;
				} catch {
					throw;
				}
			}

			lock(StateChangeSyncRoot) {
				pState = ExecutionState.Starting;
				try {
					if (pBaseStream == null) {
						// We don't have a physical transport available at the time
						BaseStream = new GpsStream(Protocol);
					} else if (pBaseStream is GpsStream) {
						GpsStream gpsStream = (GpsStream)pBaseStream;
						if (gpsStream.IsClosed) {
							// The GpsStream was closed; recreate it
							BaseStream = new GpsStream();
						}
					}
					try {
						// Raise the connecting event to indicate we're connecting on a new thread to the device.
						CancelableEventArgs e = new CancelableEventArgs(false);
						OnConnecting(e);
						if (e.Canceled)
							throw new InvalidOperationException("An attempt to start the interpreter was cancelled before it could begin.");
						// Reading Length forces the transport to connect now. A failure here is
						// turned into Disconnecting and Disconnected events and is then rethrown.
						long PlaceholderVar = pBaseStream.Length;
					} catch {
						OnDisconnecting();
						OnDisconnected();
						throw;
					}
					// Raise the connected event; exceptions will be routed to the exception event
					OnConnected();
					try {
						ParsingThread = new Thread(new ThreadStart(ParsingThreadProc));
						ParsingThread.Name = pThreadName;
						ParsingThread.IsBackground = true;
						if (pState == ExecutionState.Disposed) {
							OnDisconnecting();
							OnDisconnected();
							return;
						}
						// The pause handle must be signalled before the thread starts. Otherwise
						// the first iteration would block in its finally block as if the
						// interpreter were paused.
						if (!PausingWaitHandle.SafeWaitHandle.IsInvalid) {
							PausingWaitHandle.Set();
						}
						// The handle is reset so it only becomes signalled once the new thread has
						// actually begun running.
						ParsingWaitHandle.Reset();
						ParsingThread.Start();
						Thread.Sleep(0);
					} catch {
						OnDisconnecting();
						OnDisconnected();
						throw;
					}
				} catch (Exception ex) {
					// On any failure the stream is closed and the state goes back to Stopped, so
					// Start can be called again. Rethrowing with "throw ex" replaces the original
					// stack trace.
					if (pBaseStream != null) {
						pBaseStream.Close();
					}
					pState = ExecutionState.Stopped;
					throw ex;
				}
			}
			Thread.Sleep(0);
		}

		/// <summary>Stores the most recently-received packet.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Data"), Description("Stores the most recently-received packet.")]
		public virtual Packet LastPacketReceived {
			get { return pLastPacketReceived; }
		}

		/// <summary>Sets <see cref="LastPacketReceived"/>.</summary>
		/// <param name="packet">A <see cref="Packet"/> object.</param>
		protected virtual void SetLastPacketReceived(Packet packet)
		{ pLastPacketReceived = packet; }

		/// <summary>Stores the most recently-sent packet.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Data"), Description("Stores the most recently-sent packet.")]
		public virtual Packet LastPacketSent {
			get { return pLastPacketSent; }
		}

		/// <summary>Sets <see cref="LastPacketSent"/>.</summary>
		/// <param name="packet">A <see cref="Packet"/> object.</param>
		protected virtual void SetLastPacketSent(Packet packet)
		{ pLastPacketSent = packet; }

		/// <summary>
		/// Body of the background parsing thread. It loops while the state is any live state, runs
		/// one parse pass per iteration, and on exit forces the state to Stopped and raises
		/// Disconnected unless the object was disposed.
		/// </summary>
		private void ParsingThreadProc()
		{
			try {
				lock(StateChangeSyncRoot) {
					if (pState == ExecutionState.Disposed) return;
					// ParsingWaitHandle is signalled and the state is set to Running under the
					// lock, so Stop and Restart see a consistent state once the thread is live.
					ParsingWaitHandle.Set();
					pState = ExecutionState.Running;
				}
				Thread.Sleep(0);

				// Nothing out of the ordinary; start reading data
				_CurrentReconnectionAttempts = 0;
				// The loop condition lists every live state. Stopping, Stopped, Disposing and
				// Disposed end the loop, so a new state added to ExecutionState has to be added
				// here or it will end parsing.
				while(pState == ExecutionState.Starting ||
					pState == ExecutionState.Running ||
					pState == ExecutionState.Pausing ||
					pState == ExecutionState.Paused ||
					pState == ExecutionState.Restarting ||
					pState == ExecutionState.Resuming ||
					pState == ExecutionState.DeviceSuspending ||
					pState == ExecutionState.DeviceResuming) {
					try {
						// In the transitional states the thread blocks on the state lock and then
						// sleeps for up to MaximumGracefulShutdownTime (500 ms). This keeps it off
						// a stream that is being swapped or closed, so it does not report spurious
						// errors.
						if (pState == ExecutionState.Restarting || pState == ExecutionState.Starting
							|| pState == ExecutionState.Pausing || pState == ExecutionState.DeviceSuspending
							|| pState == ExecutionState.DeviceResuming) {
							// About to start parsing again or pause - avoid spurious exceptions.
							lock (StateChangeSyncRoot) {
								// This lock effectively blocks this thread until the state has completed.
								Thread.Sleep(MaximumGracefulShutdownTime);
							}
							Thread.Sleep(0);
							continue;
						} else {
							// Clear the signal variables so dependent threads know this parsing iteration has yet to complete
							if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsInvalid) {
								try {
									ParsingIterationCompleteWaitHandle.Reset();
								} catch {
								}
							}

							// The state is checked again here because it can change between the
							// outer test and this call. In the Paused or Resuming state an
							// iteration completes without reading any data.
							if (pState == ExecutionState.Running) {
								OnParseIncomingData();
								_CurrentReconnectionAttempts = 0;
							}

							// Reset the signal variables so dependent threads know this parsing iteration has finished
							if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsInvalid) {
								try {
									ParsingIterationCompleteWaitHandle.Set();
								} catch {
								}
							}
						}
					} catch (ObjectDisposedException) {
						// Reset the signal variables so dependent threads know this parsing iteration has finished
						if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsInvalid) {
							try {
								ParsingIterationCompleteWaitHandle.Set();
							} catch {
							}
						}

						// One of our streams has been closed
						if (pState == ExecutionState.Restarting) {
							// We are restarting, so ignore this error
							// This generally only happens when the
							// interpreter has timed out and is retrying
							// another connection.
							continue;
						} else if (pState == ExecutionState.Stopping) {
							// We're supposed to be shutting down anyway
							break;
						} else if (pState == ExecutionState.Running) {
							// When a stream is closed while the state is Running, Restart is
							// called. Restart reconnects in place without running the attempt
							// limit.
							Restart();
							continue;
						}
					} catch (TimeoutException ex) {
						// Reset the signal variables so dependent threads know this parsing iteration has finished
						if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsInvalid) {
							try {
								ParsingIterationCompleteWaitHandle.Set();
							} catch {
							}
						}
						// This is the only path that counts and limits reconnection attempts. A
						// TimeoutException raised while the state is not Running is either ignored
						// or ends the loop.
						if (pState == ExecutionState.Running) {
							// A timeout has occurred during a regular use of the interpreter
							lock (StateChangeSyncRoot) {
								// The state is checked again inside the lock because Stop or Pause
								// may have taken the lock and changed the state after the unlocked
								// test.
								if (pState != ExecutionState.Running) {
									continue;
								}

								pState = ExecutionState.Resuming;

								// Raise the exception event
								OnTimeoutOccurred(ex);

								// Raise the disconnecting event
								OnDisconnecting();

								// Establish a new stream for the interpreter
								try {
									if (pBaseStream != null)
										pBaseStream.Close();
								} catch {
									// If there is an exception, capture it.  We don't generally want Stop()
									// to ever throw exceptions.  A disconnection is already in progress.
								} finally {
									// Raise the disconnected event
									OnDisconnected();
								}

								// Check the maximum number of attempts
								switch (_MaximumReconnectionAttempts) {
								case 0:
									// 0 is "no automatic retry"
									pState = ExecutionState.Stopped;
									_CurrentReconnectionAttempts = 0;
									return;
								case -1:
									// -1 is "infinite retry"
									break;
								default:
									// Update the number of reconnection attempts
									_CurrentReconnectionAttempts++;
									if (_CurrentReconnectionAttempts <= _MaximumReconnectionAttempts) {
										// Fallthrough to the break if there are still
										// reconnection attemps left
										break;
									} else {
										// No retry; fall through to the return
										pState = ExecutionState.Stopped;
										_CurrentReconnectionAttempts = 0;
										return;
									}
								}

								// Raise the connecting event to indicate we're connecting on a new thread to the device.
								try {
									CancelableEventArgs e = new CancelableEventArgs(false);
									OnConnecting(e);
									if (e.Canceled)
										throw new InvalidOperationException("The attempt to connect to the GPS device has been cancelled during the Connecting event.");
								} catch (InvalidOperationException) {
									pState = ExecutionState.Stopped;
									OnDisconnecting();
									OnDisconnected();
									return;
								}
								// If fresh stream creation fails, the state is set back to Running
								// and the loop continues. The next read then times out or fails
								// again, and that uses up another attempt.
								try {
									BaseStream = GetFreshStream();
									long PlaceholderVar = pBaseStream.Length;
								} catch {
									OnDisconnecting();
									OnDisconnected();
									pState = ExecutionState.Running;
									Thread.Sleep(0);
									continue;
								}

								// Raise the connected event; exceptions will be routed to the exception event
								OnConnected();

								// At this point, everything is fine, so we can safely set the state back to running.
								pState = ExecutionState.Running;
							}
							Thread.Sleep(0);
						} else if (pState == ExecutionState.Stopping) {
							// Quit processing; we're told to stop
							break;
						} else if (pState == ExecutionState.Stopped) {
							// Quit processing; we're told to stop
							break;
						} else if (pState == ExecutionState.DeviceSuspending) {
							// We're told to suspend
							continue;
						} else {
							throw new InvalidOperationException("Unhandled state for handling TimeoutException: " + pState);
						}
					} catch (ThreadAbortException) {
						// Reset the signal variables so dependent threads know this parsing iteration has finished
						if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsInvalid) {
							try {
								ParsingIterationCompleteWaitHandle.Set();
							} catch {
							}
						}

						// Quit
						break;
					} catch (PacketException pe) {
						// Reset the signal variables so dependent threads know this parsing iteration has finished
						if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsInvalid) {
							try {
								ParsingIterationCompleteWaitHandle.Set();
							} catch {
							}
						}
						if (pState == ExecutionState.Running) {
							OnExceptionOccurred(pe);
						}
					} catch (IOException e) {
						// Reset the signal variables so dependent threads know this parsing iteration has finished
						if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsInvalid) {
							try {
								ParsingIterationCompleteWaitHandle.Set();
							} catch {
							}
						}
						if (pState == ExecutionState.Running)
							OnExceptionOccurred(new PacketException(LastPacketReceived, "An error was encountered while attempting to communicate with the GPS device.  It may be busy processing another request.  See inner exception for details.", e));
					} catch (Exception ex) {
						// Reset the signal variables so dependent threads know this parsing iteration has finished
						if (!ParsingIterationCompleteWaitHandle.SafeWaitHandle.IsInvalid) {
							try {
								ParsingIterationCompleteWaitHandle.Set();
							} catch {
							}
						}
						if (pState == ExecutionState.Running) {
							OnExceptionOccurred(new PacketException(LastPacketReceived, "An error was encountered while processing raw GPS data.  See inner exception for details.", ex));
						}
					} finally {
						Thread.Sleep(0);
						// A paused interpreter blocks here until Resume or Stop sets
						// PausingWaitHandle. The wait is skipped during disposal because the
						// handle may already be closed.
						if (!PausingWaitHandle.SafeWaitHandle.IsInvalid && pState != ExecutionState.Disposed && pState != ExecutionState.Disposing) {
							try {
								PausingWaitHandle.WaitOne();
							} catch (ObjectDisposedException) {
								// It's okay - can happen in loose thread scenarios during shutdown
							}
						}
					}
				}
			} catch (ThreadAbortException) { // swallow
			} catch {
			} finally {
				// ParsingWaitHandle is set on every exit so that nothing waiting for the thread to
				// start stays blocked after the thread has died.
				if (!ParsingWaitHandle.SafeWaitHandle.IsInvalid) {
					try {
						ParsingWaitHandle.Set();
					} catch {
					}
				}
				// When the object was disposed, Disconnected is not raised from this thread,
				// because Dispose has already detached the handlers.
				if (pState != ExecutionState.Disposed) {
					pState = ExecutionState.Stopped;
					OnDisconnected();
				}
			}
		}

		/// <summary>Pauses the interpreter from processing data.</summary>
		/// <remarks>Use <see cref="Resume"/> to re-enable the interpreter.</remarks>
		public virtual void Pause()
		{
			// Only a Running interpreter can be paused. The thread blocks at the end of its
			// current iteration, not in the middle of a read.
			if (pState == ExecutionState.Running) {
				// Change state
				lock(StateChangeSyncRoot) {
					try {
						pState = ExecutionState.Pausing;
						PausingWaitHandle.Reset();
						// The state passes through Pausing, and a closed handle throws
						// ObjectDisposedException, which puts Running back. This means a pause
						// that races with disposal leaves the state unchanged.
						pState = ExecutionState.Paused;
					} catch (ObjectDisposedException) {
						// They have shut us down from another thread
						pState = ExecutionState.Running;
					}
				}
				Thread.Sleep(0);
			}
		}

		/// <summary>Pauses recording data sent from/to the GPS device.</summary>
		/// <remarks>Use <see cref="ResumeRecording"/> to resume recording.</remarks>
		public virtual void PauseRecording()
		{
			if (pRecordingStream == null)
				throw new InvalidOperationException("No stream exists for recording NMEA data.  Use the StartRecording() method before calling this method.");
			pIsRecording = false;
		}

		/// <summary>Resumes the interpreter processing data.</summary>
		public virtual void Resume()
		{
			// Only a Paused interpreter can be resumed. Resume from any other state does nothing.
			if (pState == ExecutionState.Paused) {
				// Change state
				lock(StateChangeSyncRoot) {
					try {
						pState = ExecutionState.Resuming;
						PausingWaitHandle.Set();
						pState = ExecutionState.Running;
					} catch (ObjectDisposedException) {
						// They have shut us down from another thread
						pState = ExecutionState.Paused;
					}
				}
				Thread.Sleep(0);
			}
		}

		/// <summary>Resumes recording the data sent from/to the GPS device.</summary>
		/// <remarks>Use <see cref="StartRecording"/> to initially start recording.</remarks>
		/// <exception cref="InvalidOperationException">The iterpreter does not have an active stream.</exception>
		public virtual void ResumeRecording()
		{
			if (pRecordingStream == null)
				throw new InvalidOperationException("No stream exists for recording NMEA data.  Use the StartRecording() method before calling this method.");
			pIsRecording = true;
		}

		/// <summary>Starts recording data sent from/to the GPS device.</summary>
		/// <remarks>Controls the <see cref="Stream"/> onto which raw data read and written should be stored.</remarks>
		public virtual void StartRecording(Stream output)
		{
			// Starting again while already recording first drops the previous output stream. That
			// stream is not closed here, because the caller owns it.
			lock(RecordingSyncRoot) {
				if (pIsRecording)
					StopRecording();
				pRecordingStream = output;
				pIsRecording = true;
			}
		}

		/// <summary>Terminates the decoder thread and closes the underlying stream, stopping any data parsing.</summary>
		public void Stop()
		{
			// Default case: close the stream as well.
			this.Stop(false);
		}

		/// <summary>
		/// leaveStreamOpen is true only when disposing without closing the stream. In that case the
		/// thread is still joined or aborted, but the transport stays open for its owner.
		/// </summary>
		internal void Stop(bool leaveStreamOpen)
		{
			if (pState == ExecutionState.Stopped)
				return;

			if (pState == ExecutionState.Stopping)
				return;

			if (pState == ExecutionState.Running) {
				// Change state
				lock(StateChangeSyncRoot) {
					pState = ExecutionState.Stopping;
					OnDisconnecting();
					if (!leaveStreamOpen) {
						// The streams are closed before the join so a read that is blocked on the
						// parsing thread fails with ObjectDisposedException or IOException, and
						// the loop exits within the 500 ms grace period.
						if (ParsingStream != null) {
							ParsingStream.Close();
						}
						if (pBaseStream != null) {
							pBaseStream.Close();
						}
					}
					try {
						if (ParsingThread != null) {
							// If the thread has not ended within 500 ms, it is aborted.
							// ParsingThreadProc catches ThreadAbortException, so its finally block
							// still runs.
							if (!ParsingThread.Join(MaximumGracefulShutdownTime)) {
								ParsingThread.Abort();
							}
						}
					} catch {
					}
					// The state is checked again because the parsing thread's finally block may
					// already have set Stopped and raised Disconnected. This avoids raising it
					// twice.
					if (pState == ExecutionState.Stopping) {
						pState = ExecutionState.Stopped;
						OnDisconnected();
					}
				}
				Thread.Sleep(0);
			} else if (pState == ExecutionState.Disposing) {
				if (!leaveStreamOpen) {
					if (ParsingStream != null) {
						ParsingStream.Close();
					}
					if (pBaseStream != null) {
						pBaseStream.Close();
					}
				}
				try {
					if (ParsingThread != null) {
						if (!ParsingThread.Join(MaximumGracefulShutdownTime)) {
							ParsingThread.Abort();
						}
					}
				} catch {
				}
			} else if (pState == ExecutionState.Starting) {
				// Change state
				lock(StateChangeSyncRoot) {
					pState = ExecutionState.Stopping;
					OnDisconnecting();
					if (!leaveStreamOpen) {
						if (ParsingStream != null) {
							ParsingStream.Close();
						}
						if (pBaseStream != null) {
							pBaseStream.Close();
						}
					}
					try {
						if (ParsingThread != null) {
							if (!ParsingThread.Join(MaximumGracefulShutdownTime)) {
								ParsingThread.Abort();
							}
						}
					} catch {
					}
					if (pState == ExecutionState.Stopping) {
						pState = ExecutionState.Stopped;
						OnDisconnected();
					}
				}
				Thread.Sleep(0);
			} else if (pState == ExecutionState.Paused) {
				// Change state
				lock(StateChangeSyncRoot) {
					pState = ExecutionState.Stopping;
					// The pause handle is released first so the paused thread wakes up, sees
					// Stopping and leaves the loop, instead of blocking until the abort.
					PausingWaitHandle.Set();
					OnDisconnecting();
					if (!leaveStreamOpen) {
						if (ParsingStream != null) {
							ParsingStream.Close();
						}
						if (pBaseStream != null) {
							pBaseStream.Close();
						}
					}
					try {
						if (ParsingThread != null) {
							if (!ParsingThread.Join(MaximumGracefulShutdownTime)) {
								ParsingThread.Abort();
							}
						}
					} catch {
					}
					if (pState == ExecutionState.Stopping) {
						pState = ExecutionState.Stopped;
						OnDisconnected();
					}
				}
				Thread.Sleep(0);
			} else if (pState == ExecutionState.Resuming || pState == ExecutionState.DeviceResuming) {
				// Change state
				lock(StateChangeSyncRoot) {
					pState = ExecutionState.Stopping;
					OnDisconnecting();
					if (!leaveStreamOpen) {
						if (ParsingStream != null) {
							ParsingStream.Close();
						}
						if (pBaseStream != null) {
							pBaseStream.Close();
						}
					}
					try {
						if (ParsingThread != null) {
							if (!ParsingThread.Join(MaximumGracefulShutdownTime)) {
								ParsingThread.Abort();
							}
						}
					} catch {
					}
					if (pState == ExecutionState.Stopping) {
						pState = ExecutionState.Stopped;
						OnDisconnected();
					}
				}
				Thread.Sleep(0);
			} else {
				// Stop throws if called in the Pausing, Restarting or DeviceSuspending state.
				throw new InvalidOperationException("The interpreter is in an unhandled state for termination: " + pState.ToString());
			}
		}

		/// <summary>Stops recording data sent from/to the GPS device.</summary>
		public virtual void StopRecording()
		{
			lock(RecordingSyncRoot) {
				if (!pIsRecording && pRecordingStream == null)
					return;
				if (pRecordingStream != null) {
					// The recording stream is only released, not closed. Closing it is left to the
					// caller that supplied it.
					pRecordingStream = null;
				}
				pIsRecording = false;
			}
		}

		/// <summary>Indicates if this Interpreter can parse the Packet object specified.</summary>
		/// <param name="packet"></param>
		/// <returns></returns>
		public abstract bool CanParse(Packet packet);

		/// <summary>Parses the Packet object specified.</summary>
		/// <param name="packet"></param>
		public abstract void Parse(Packet packet);

		/// <summary>Fires when a packet has been received.</summary>
		/// <param name="packet"></param>
		protected virtual void OnPacketReceived(Packet packet)
		{
			SetLastPacketReceived(packet);
			// The stream write happens under RecordingSyncRoot, so StopRecording cannot clear the
			// stream partway through a write.
			if (pIsRecording) {
				byte[] data = packet.GetBytes();
				lock(RecordingSyncRoot) {
					pRecordingStream.Write(data, 0, data.Length);
				}
				OnPacketRecorded(packet);
			}
		}

		/// <summary>Fires after a packet has been sent.</summary>
		/// <param name="packet"></param>
		protected virtual void OnPacketSent(Packet packet)
		{
			SetLastPacketSent(packet);
			// Unlike the receive path, this write does not take RecordingSyncRoot.
			if (pIsRecording) {
				byte[] data = packet.GetBytes();
				pRecordingStream.Write(data, 0, data.Length);
				OnPacketRecorded(packet);
			}
		}

		/// <summary>Fires after a packet has been recorded.</summary>
		/// <param name="packet"></param>
		protected virtual void OnPacketRecorded(Packet packet)
		{}

		/// <summary>Fires the ExceptionOccurred event if valid.</summary>
		/// <param name="exception"></param>
		protected virtual void OnExceptionOccurred(Exception exception)
		{
			if (ExceptionOccurred != null) {
				DynamicEvent.Invoke(ExceptionOccurred, this, new ExceptionEventArgs(exception));
			}
		}

		/// <summary>Fires the TimeoutOccurred event if valid.</summary>
		/// <param name="exception"></param>
		protected virtual void OnTimeoutOccurred(Exception exception)
		{
			if (TimeoutOccurred != null) {
				DynamicEvent.Invoke(TimeoutOccurred, this, new ExceptionEventArgs(exception));
			}
		}

		/// <param name="threadName"></param>
		/// <param name="input"></param>
		protected Interpreter(string threadName, Stream input) : this(threadName)
		{ BaseStream = input; }

		/// <param name="threadName"></param>
		protected Interpreter(string threadName) : this()
		{
			pThreadName = threadName;
		}

		/// <param name="threadName"></param>
		protected void SetThreadName(string threadName)
		{
			pThreadName = threadName;
		}

		/// <summary>Returns the type reponsible for reading and writing raw GPS data.</summary>
		[Category("Data"), Description("Returns the type reponsible for reading and writing raw GPS data.")]
		public abstract Type ParsingType { get; }

		/// <summary>Controls the stream responsible for reading and writing raw GPS data.</summary>
		[Description("Controls the stream responsible for reading and writing raw GPS data.")]
		[Category("Data")]
		public abstract Stream ParsingStream { get; }

		/// <summary>Parses the incoming data from the serial port.</summary>
		protected abstract void OnParseIncomingData();

		/// <summary>Indicates if the device is recognizable by this interpreter.</summary>
		/// <param name="device"></param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode=true)]
		public abstract DeviceRecognitionResult IsDeviceRecognizable(Device device);

		/// <summary>Resets the object, preparing it for a fresh iteration of parsing.</summary>
		public abstract void Reset();

		/// <summary>Returns a friendly name of the device.</summary>
		[Category("Data"), Description("Returns the friendly name of the device.")]
		public virtual string DeviceName {
			// For a Protocol of "NMEA", this gives "NMEA GPS Device".
			get { return Protocol + " GPS Device"; }
		}
	}
}
