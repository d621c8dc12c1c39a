/*
 * Wraps a native patient object for the managed side. Clone and Assign copy native state between
 * wrappers through Duplicate, with the target pointer first and the source second. The progress
 * methods pass a managed listener to the native object and later release it. Unregistering frees
 * the listener only if one was registered.
 */
using System;
using System.Windows.Forms;
using ManagedPatternDAL;
using ManagedTWinDAL;
using static GlobalMembers;

namespace ManagedTWinData
{
    public unsafe partial class MPatientBO :IDisposable 
    {
        private UnmanagedTWinData.PatientBO* m_pPatBO;
        private string m_CurrentUserGuid;
        private MProgress m_pProgressListener;

		//::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			MPatientBO temp = new MPatientBO( m_CurrentUserGuid );

			Duplicate( temp.m_pPatBO, m_pPatBO );

			return temp;
		} // End of Clone
		//------------------------------------------------



		//::::::::::::::::::::::::::::::::
		public virtual MPatientBO Assign( MPatientBO rhs )
		{

			if( this != rhs )
			{
				Duplicate( m_pPatBO, rhs.m_pPatBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------
		//::::::::::::::::::::::::::::::::
		public void RegisterForProgress( MProgressEvent progressEvent )
		{	
			// The field keeps a reference to the listener, so the garbage collector keeps it alive
			// for as long as this wrapper stays registered. A listener registered before is released.
			if( m_pProgressListener != null )
			{
				m_pProgressListener.EventHandle.Free();
			}
			m_pProgressListener = new MProgress( progressEvent );
			
			patientBORegisterForProgress( m_pPatBO, m_pProgressListener );
		} // End of RegisterForProgress
		//------------------------------------------------
		//::::::::::::::::::::::::::::::::
		public void UnregisterForProgress()
		{
			// The null check lets this run when nothing was registered. The native unregister call
			// runs either way.
			if( m_pProgressListener != null )
			{
				m_pProgressListener.EventHandle.Free();
				m_pProgressListener = null;
			}
			
			patientBOUnregisterForProgress( m_pPatBO);
		} // End of UnregisterForProgress

		#region IDisposable Members
		//------------------------------------------------
		//::::::::::::::::::::::::::::::::
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		} // End of Dispose
		//------------------------------------------------
		#endregion
	}
}
