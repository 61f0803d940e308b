namespace NALYSIS.ProtocolLayer
{
    /// <summary>
    /// This is the base class for all protocols.
    /// </summary>
    public class CProtocolBase
    {
		protected bool m_bResponseReceived;
		protected System.Threading.Thread m_thread;
		protected int m_iAttempts;
        protected int m_iAttemptsBeforeGivingUpCompletely;
        protected NforceMsging.cNforceMsging m_nforceMsging = new NforceMsging.cNforceMsging();
		/// <summary>
		/// An AutoResetEvent created signalled: one WaitOne passes at once unless Reset is called
		/// first, and each WaitOne consumes a Set.
		/// </summary>
		protected System.Threading.EventWaitHandle m_waitHandle = new System.Threading.AutoResetEvent(true);
		protected bool m_bUnloading;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CProtocolBase()
		{
            m_iAttempts = 0;
            m_iAttemptsBeforeGivingUpCompletely = 0;
			// Starting with the flag true means IsWaitingForResponse is false until a message is
			// sent.
			m_bResponseReceived = true;
		}

		/// <summary>
		/// Initializes the settings specific for this protocol.  Each class that
		/// inherits from this class must override its own version.
		/// </summary>
		public virtual void Start()
		{
			m_thread = new System.Threading.Thread(WaitForResponse);
			m_thread.Start(this);
			m_waitHandle.Reset();	
        }

        /// <summary>
        /// Assigns the NforceMessenging object used for communicating with
        /// the saved COM port and such.
        /// </summary>
        /// <param name="nforceMsging_">ref cNforceMsging: The object to use.</param>
		public void SetNForceMessenger(ref NforceMsging.cNforceMsging nforceMsging_)
		{
            m_nforceMsging = nforceMsging_;
        }

		/// <summary>
		/// Kills the current thread.
		/// </summary>
        public void Unload()
		{
			// The flag must be set before the handle is signalled, so the woken thread sees it and
			// leaves its loop.
			m_bUnloading = true;
			m_waitHandle.Set();
		}

		/// <summary>
		/// A message must be formatted by the children using this base class.
		/// </summary>
		public virtual void SendMessage()
		{
			m_bResponseReceived = false;
			m_waitHandle.Set();		
		}

		/// <summary>
		/// This function will sit waiting for a message response from the actuator.
		/// If no message sent, it will live indefinitely.
		/// </summary>
		/// <param name="obj"></param>
		private void WaitForResponse(object obj)
		{
			CProtocolBase thisClass = (CProtocolBase) obj;

			while (true) 
			{
				thisClass.m_waitHandle.WaitOne();

				if (thisClass.m_bUnloading == true) break;

				System.Threading.Thread.Sleep(1000);
            }
        }

		/// <summary>
		/// Overridden by child classes to do error checking and such.
		/// </summary>
		public virtual void HasResponded()
		{
			m_bResponseReceived = true;
			m_waitHandle.Reset();
			m_iAttempts = 0;
        }

		/// <summary>
		/// Determines whether the protocol is awaiting response from the 
		/// actuator.
		/// </summary>
		/// <returns>bool: True if waiting, false if not.</returns>
		public bool IsWaitingForResponse()
		{
			return !m_bResponseReceived;
        }

		/// <summary>
		/// Called when about to unload.  Signals the WaitForResponse thread
		/// that no message has been received to clear its state.
		/// </summary>
		public virtual void End()
		{
			// Marking the reply as received and resetting the handle stops any further retry after
			// the current wait.
			m_bResponseReceived = true;
			m_waitHandle.Reset();
		}
	}
}
