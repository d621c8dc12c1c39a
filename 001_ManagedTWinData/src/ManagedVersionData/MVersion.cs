/*
 * Holds the program's version string in a lazily created shared MVersion, and GetVersion returns
 * the value set by the constructor. Destroy disposes and clears the shared object. Disposal
 * releases nothing because manDispose is empty.
 */
using System;
using System.Runtime.InteropServices;

namespace ManagedVersionData
{
    /// <summary>
    /// The constructor is public, so besides the shared Instance object callers may create separate
    /// MVersion objects, each holding the same string.
    /// </summary>
    public class MVersion : IDisposable
    {
        //::::::::::::::::::::::::::::::::
		public static MVersion Instance() 
		{
			if( m_pInstance == null ) 
			{
				m_pInstance = new MVersion();
			}

			return m_pInstance;
		} // End of Instance
		//------------------------------------------------		
		public static void Destroy() 
		{
			if( m_pInstance != null ) 
			{
                m_pInstance.Dispose();
                m_pInstance = null;
			}
		} // End of Destroy	

		//::::::::::::::::::::::::::::::::
        public MVersion()
		{
			//--------------------
            ////To Be Modified for a New Release
            //--------------------
            m_strVersion = "4.5.3.23";
            
		} // End of Ctor
        //--------------------
        private void manDispose()
		{
		} // End of manDispose
        //------------------
		public string GetVersion()
		{
			return m_strVersion;

		} // End of GetVersion
        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManDispose)
		{
			// Dispose() passes true, so manDispose runs only when Dispose(false) is called.
			if( !bManDispose ) 
			{
				manDispose();
			}
		} // End of Dispose
		//----------------------
		//::::::::::::::::::::::::::::::::
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		} // End of Dispose
		//------------------------------------------------
		#endregion
        //-----------------
        // Data Members
        //-----------------
        String m_strVersion;

        //////////////
        // Singleton
        //////////////
        static MVersion m_pInstance = null;

    }


}
