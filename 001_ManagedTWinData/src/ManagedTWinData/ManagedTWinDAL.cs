/*
 * Gives managed classes over native records. Each BE wrapper holds one native record pointer and
 * hands it out through GetUnmanagedData. Each BO wrapper holds a native pointer plus the current
 * user guid, and offers short list and update overloads that fix the cache or create flag. Clone
 * builds a fresh wrapper and copies native state into it with Duplicate, target first and source
 * second, and Assign copies onto itself in the same order. MTWinDBBO, MPatientObservation and
 * MPatientExplorer each keep one static instance that the first Instance call creates and Destroy
 * clears. MTWinDBBO also keeps a static flag recording that a construction demanded an upgrade,
 * and uses it in later constructions.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using ManagedPatternDAL;
using ManagedTWinDAL;
using static GlobalMembers;

namespace ManagedTWinData
{
    /// <summary>
    /// Keeps one shared instance in a static field. The constructor is protected, so code outside
    /// the class hierarchy gets the object only through Instance. Destroy drops it, so the next
    /// Instance call builds a new one.
    /// </summary>
    public class MPatientObservation : IDisposable
    {
		/// <summary>
		/// Ctor is inaccessible 
		/// </summary>
        protected MPatientObservation() //Singleton
        {
        }

        protected virtual object Clone()
		{
			// Returns the same object rather than a copy, so the single instance stays single.
			return this;
		} // End of Clone
		//----------------------------
		protected virtual MPatientObservation Assign( MPatientObservation rhs)
		{
			
			// The class has no instance fields, so nothing is copied from rhs and the call just
			// returns this.
			return this;
		} // End of Assign
		//------------------------------------------------
		public static MPatientObservation Instance() 
		{
			// The instance is created lazily on the first call. Later calls return the stored
			// object until Destroy or a dispose path sets the field back to null.
			if( m_pInstance == null ) 
			{
				m_pInstance = new MPatientObservation();
			}

			return m_pInstance;
		} // End of Instance
		//------------------------------------------------		
		public static void Destroy() 
		{
			// Does nothing when no instance exists.
			if( m_pInstance != null ) 
			{
                m_pInstance.Dispose();
				// Clearing the static field is what lets the next Instance call construct a fresh
				// object.
				m_pInstance = null;
			}
		} // End of Destroy
		//----------------------
        private void Cleanup()
		{
			// Clears the static instance. The instance is this object, which holds nothing else, so
			// it is not disposed again.
			if( m_pInstance != null ) 
			{
                m_pInstance = null;
			}
		} // End of Cleanup
		//------------------
        private void manDispose()
		{
			// This is what Dispose(false) reaches. It performs the same steps as the true branch
			// of Dispose(bool).
			if( m_pInstance != null ) 
			{
                m_pInstance = null;
			}
		} // End of manDispose
		//------------------
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManDispose)
		{
			// Both branches have the same effect. The static field, if set, is set to null.
			if( bManDispose )
			{
				if( m_pInstance != null ) 
				{
                    m_pInstance = null;
				}
			}
			else
			{
				manDispose();
			}

		} // End of Dispose
		//---------------------
		#region IDisposable Members
        public void Dispose()
		{
			// Runs the true branch first. GC.SuppressFinalize then tells the runtime not to run a
			// finalizer for this object.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		//-----------------
		// Data Members for Class Attributes

		private static MPatientObservation m_pInstance = null;

		/// <summary>
		/// Hands the observation time to the review program through WEEG.ini, section Review, key
		/// ObservationPos.
		/// </summary>
		public static void SetPos(string pos)
		{
			GlobalMembers.WritePrivateProfileStringA("Review", "ObservationPos", pos, "WEEG.ini");
		}


	}

    public unsafe partial class MQueryBE : IDisposable
    {
        /// <summary>
        /// Native query record behind this wrapper. Clone, Assign and GetUnmanagedData all work
        /// through this pointer.
        /// </summary>
        private UnmanagedTWinData.QueryBE* m_pbe;

        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a query back-end
		/// </summary>
        public virtual object Clone()
		{
			// A fresh wrapper is built first, so Duplicate has a target pointer to copy this
			// object's native data into.
			MQueryBE temp = new MQueryBE();

			// The target is the new wrapper's pointer and the source is this one's. Assign passes
			// its pointers in the same target-then-source order.
			Duplicate( temp.m_pbe, m_pbe );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MQueryBE Assign( MQueryBE rhs )
		{
			// Skips the copy when rhs is this object. A null rhs passes this test and then throws
			// NullReferenceException when rhs.m_pbe is read.
			if( this != rhs )
			{
				Duplicate( m_pbe, rhs.m_pbe);
			}
			// Returns this so the call can be chained, for example a.Assign(b).Assign(c) leaves a
			// holding c's data.
			return this;
		} // End of Assign
		//------------------------------------------------
        //:::::::::::::::::::::::::
        /// <summary>
        /// Returns reference to unmanaged query back-end data
        /// </summary>
        public UnmanagedTWinData.QueryBE* GetUnmanagedData()
        {
            // Hands out the wrapper's own pointer, not a copy, so writes through it change this
            // object's native record.
            return m_pbe;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MSavedQueryBE : IDisposable
    {
        /// <summary>
        /// Native saved-query record. Clone, Assign and GetUnmanagedData all act on this pointer.
        /// </summary>
        private UnmanagedTWinData.SavedQueryBE* m_pbe;

        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a query back-end
		/// </summary>
        public virtual object Clone()
		{
			// Clone returns object, so callers cast the result back to MSavedQueryBE before using
			// it.
			MSavedQueryBE temp = new MSavedQueryBE();

			Duplicate( temp.m_pbe, m_pbe );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MSavedQueryBE Assign( MSavedQueryBE rhs )
		{
			// With a.Assign(a), the check fails, no native call is made and a is returned
			// untouched.
			if( this != rhs )
			{
				Duplicate( m_pbe, rhs.m_pbe);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        //:::::::::::::::::::::::::
        /// <summary>
        /// Returns reference to unmanaged query back-end data
        /// </summary>
        public UnmanagedTWinData.SavedQueryBE* GetUnmanagedData()
        {
            // The same pointer that Assign writes into, so data read here reflects the most recent
            // Assign.
            return m_pbe;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MQueryBO : IDisposable
    {
        /// <summary>
        /// Native query object that Clone and Assign copy between wrappers.
        /// </summary>
        private UnmanagedTWinData.QueryBO* m_pQueryBO;
        /// <summary>
        /// User guid given at construction. Clone passes it to the new wrapper, so the copy acts
        /// for the same user.
        /// </summary>
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The copy is constructed with this wrapper's user guid before the native state is
			// duplicated into it.
			MQueryBO temp = new MQueryBO( m_CurrentUserGuid );

			Duplicate( temp.m_pQueryBO, m_pQueryBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MQueryBO Assign( MQueryBO rhs )
		{
			if( this != rhs )
			{
				// Only the native state is copied. m_CurrentUserGuid keeps this object's own
				// value, so after a.Assign(b) a still carries a's guid.
				Duplicate( m_pQueryBO, rhs.m_pQueryBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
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

    public unsafe partial class MReportBE : IDisposable
    {
        /// <summary>
        /// Native report record used by every member of this wrapper.
        /// </summary>
        private UnmanagedTWinData.ReportBE* m_pbe;

        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a report back-end
		/// </summary>
        public virtual object Clone()
		{
			MReportBE temp = new MReportBE();

			// The fresh wrapper's pointer receives the copy and this object's pointer is the
			// source, the same order as in Assign.
			Duplicate( temp.m_pbe, m_pbe );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MReportBE Assign( MReportBE rhs )
		{
			// A null rhs throws NullReferenceException here when rhs.m_pbe is read. An identical
			// rhs skips the copy.
			if( this != rhs )
			{
				Duplicate( m_pbe, rhs.m_pbe);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        //:::::::::::::::::::::::::
        /// <summary>
        /// Returns reference to unmanaged report back-end data
        /// </summary>
        public UnmanagedTWinData.ReportBE* GetUnmanagedData()
        {
            // Returns the raw pointer held in m_pbe, not a copy.
            return m_pbe;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MReportBO : IDisposable
    {
        /// <summary>
        /// Native report object. m_CurrentUserGuid below travels with it into clones.
        /// </summary>
        private UnmanagedTWinData.ReportBO* m_pReportBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The clone shares this wrapper's user guid.
			MReportBO temp = new MReportBO( m_CurrentUserGuid );

			Duplicate( temp.m_pReportBO, m_pReportBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MReportBO Assign( MReportBO rhs )
		{
			if( this != rhs )
			{
				// Copies native state from rhs. The user guid field is left as it was.
				Duplicate( m_pReportBO, rhs.m_pReportBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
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

    public unsafe partial class MRoomAppBE : IDisposable
    {
        /// <summary>
        /// Native room app record. GetUnmanagedData returns exactly this pointer.
        /// </summary>
        private UnmanagedTWinData.RoomAppBE* m_pRoomApp;

        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a room app back-end
		/// </summary>
        public virtual object Clone()
		{
			// A new empty wrapper is made first so Duplicate has somewhere to put the copy.
			MRoomAppBE temp = new MRoomAppBE();

			Duplicate( temp.m_pRoomApp, m_pRoomApp );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MRoomAppBE Assign( MRoomAppBE rhs )
		{
			if( this != rhs )
			{
				// Runs only when rhs is a different object. The target is this wrapper's pointer
				// and the source is rhs's.
				Duplicate( m_pRoomApp, rhs.m_pRoomApp);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged room app back-end data
        /// </summary>
        public UnmanagedTWinData.RoomAppBE* GetUnmanagedData()
        {
            // Gives out the held pointer itself, so callers see later changes made through Assign.
            return m_pRoomApp;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MRoomAppBO : IDisposable
    {
        /// <summary>
        /// Native room app object paired with the user guid below.
        /// </summary>
        private UnmanagedTWinData.RoomAppBO* m_pRoomAppBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// Built with the same user guid, so the copy carries the same user as the original.
			MRoomAppBO temp = new MRoomAppBO( m_CurrentUserGuid );

			Duplicate( temp.m_pRoomAppBO, m_pRoomAppBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MRoomAppBO Assign( MRoomAppBO rhs )
		{
			if( this != rhs )
			{
				// Copies native state from rhs while keeping this wrapper's own user guid.
				Duplicate( m_pRoomAppBO, rhs.m_pRoomAppBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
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

    public unsafe partial class MRoomBE : IDisposable
    {
        /// <summary>
        /// Native room record. ToString, Clone, Assign and GetUnmanagedRoomData all read this
        /// pointer.
        /// </summary>
        private UnmanagedTWinData.RoomBE* m_pRoom;

        /// <summary>
        /// A control that shows items through ToString lists the room by Name. A null Name makes
        /// ToString return null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a room back-end
		/// </summary>
        public virtual object Clone()
		{
			// A fresh wrapper is created to receive the duplicated room data.
			MRoomBE temp = new MRoomBE();

			Duplicate( temp.m_pRoom, m_pRoom );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MRoomBE Assign( MRoomBE rhs )
		{
			if( this != rhs )
			{
				// Copies rhs's room data into this wrapper's native record when rhs is a different
				// object.
				Duplicate( m_pRoom, rhs.m_pRoom);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged room back-end data
        /// </summary>
        public UnmanagedTWinData.RoomBE* GetUnmanagedRoomData()
        {
            // Returns the held pointer unchanged, under the name GetUnmanagedRoomData rather than
            // GetUnmanagedData.
            return m_pRoom;
        }// End of GetUnmanagedRoomData
        //--------------------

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

    public unsafe partial class MRoomBO : IDisposable
    {
        /// <summary>
        /// Native room object used by the list and update calls below.
        /// </summary>
        private UnmanagedTWinData.RoomBO* m_pRoomBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The clone is created for the same user guid before the native state is copied into
			// it.
			MRoomBO temp = new MRoomBO( m_CurrentUserGuid );

			Duplicate( temp.m_pRoomBO, m_pRoomBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MRoomBO Assign( MRoomBO rhs )
		{
			if( this != rhs )
			{
				// Native state comes from rhs, but m_CurrentUserGuid stays this object's.
				Duplicate( m_pRoomBO, rhs.m_pRoomBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
		/// <summary>
        /// Calls GetRoomsList overloaded to cache picklist by default
		/// </summary>
        public List<MRoomBE> GetRoomsList()
        {
            // Always passes true. A caller that wants no cached picklist calls GetRoomsList(false)
            // directly.
            return GetRoomsList(true);
        }// End of GetRoomsList
		//----------------------
        /// <summary>
        /// Calls UpdateRoom overloaded to not create a new room if one doesn't exist
        /// </summary>
        public int UpdateRoom(MRoomBE room)
        {
            // The int comes straight back from the two-argument overload. No check is made here,
            // so a null room reaches that overload unchanged.
            return UpdateRoom(room, false);
        }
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

    public unsafe partial class MStudyLinkBE : IDisposable
    {
        /// <summary>
        /// Native study link record behind this wrapper.
        /// </summary>
        private UnmanagedTWinData.StudyLinkBE* m_pbe;

        /// <summary>
        /// The displayed text is Name. A null Name gives null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a study link back-end
		/// </summary>
        public virtual object Clone()
		{
			// A fresh wrapper receives the duplicate. The return type is object, so callers cast
			// back to MStudyLinkBE.
			MStudyLinkBE temp = new MStudyLinkBE();

			Duplicate( temp.m_pbe, m_pbe );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MStudyLinkBE Assign( MStudyLinkBE rhs )
		{
			if( this != rhs )
			{
				// Skipped when rhs is this object, so a self-assignment makes no native call.
				Duplicate( m_pbe, rhs.m_pbe);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged study link back-end data
        /// </summary>
        public UnmanagedTWinData.StudyLinkBE* GetUnmanagedData()
        {
            // Same pointer the wrapper itself uses, not a copy.
            return m_pbe;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MStudyLinkBO : IDisposable
    {
        /// <summary>
        /// Native study link object together with the user guid of the caller.
        /// </summary>
        private UnmanagedTWinData.StudyLinkBO* m_pStudyLinkBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The copy is made for the same user guid.
			MStudyLinkBO temp = new MStudyLinkBO( m_CurrentUserGuid );

			Duplicate( temp.m_pStudyLinkBO, m_pStudyLinkBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MStudyLinkBO Assign( MStudyLinkBO rhs )
		{
			if( this != rhs )
			{
				// Copies only native state. The user guid field is untouched.
				Duplicate( m_pStudyLinkBO, rhs.m_pStudyLinkBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------

        
        /// <summary>
        ///  Calls UpdateStudyLink overloaded to not create a new study link if it doesn't exist
        /// </summary>
        public int UpdateStudyLink(MStudyLinkBE be)
        {
            // Passes false as the create flag. The int result is returned unchanged.
            return UpdateStudyLink(be, false);
        }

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

    public unsafe partial class MSubTypeBE : IDisposable
    {
        /// <summary>
        /// Native subtype record behind this wrapper.
        /// </summary>
        private UnmanagedTWinData.SubTypeBE* m_pbe;

        /// <summary>
        /// Shows the record by SubTypeName rather than by Name as the other display overrides do.
        /// </summary>
        public override string ToString()
        {
            return SubTypeName;
        }
        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a Subtype back-end
		/// </summary>
        public virtual object Clone()
		{
			// A new wrapper is created to receive the duplicated subtype data.
			MSubTypeBE temp = new MSubTypeBE();

			Duplicate( temp.m_pbe, m_pbe );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MSubTypeBE Assign( MSubTypeBE rhs )
		{
			if( this != rhs )
			{
				// Runs only for a distinct rhs. A null rhs throws NullReferenceException before
				// this point, when rhs.m_pbe is read.
				Duplicate( m_pbe, rhs.m_pbe);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged Subtype back-end data
        /// </summary>
        public UnmanagedTWinData.SubTypeBE* GetUnmanagedData()
        {
            // Returns the held pointer itself.
            return m_pbe;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MTechBE : IDisposable
    {
        /// <summary>
        /// Native technician record behind this wrapper.
        /// </summary>
        private UnmanagedTWinData.TechBE* m_pTech;

        public override string ToString()
        {
            // new StringBuilder(FirstName) starts empty when FirstName is null, so FirstName null
            // and LastName "Y" yields " Y", while "X" and "Y" give "X Y".
            StringBuilder builder = new StringBuilder(FirstName);
            builder.Append(" ");
            // A null LastName appends nothing, leaving a trailing space after the first name.
            builder.Append(LastName);

            return builder.ToString();
        }
        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a Tech back-end
		/// </summary>
        public virtual object Clone()
		{
			MTechBE temp = new MTechBE();

			// The new wrapper's pointer is the target and this one's is the source.
			Duplicate( temp.m_pTech, m_pTech );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MTechBE Assign( MTechBE rhs )
		{
			if( this != rhs )
			{
				// Copies rhs's technician data into this wrapper when rhs is a different object.
				Duplicate( m_pTech, rhs.m_pTech);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged Tech back-end data
        /// </summary>
        public UnmanagedTWinData.TechBE* GetUnmanagedData()
        {
            // Hands out the pointer itself rather than a copy.
            return m_pTech;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MSystemBE : IDisposable
    {
        /// <summary>
        /// Native system record behind this wrapper.
        /// </summary>
        private UnmanagedTWinData.SystemBE* m_pSystem;

        /// <summary>
        /// Lists the system by Name. A null Name gives null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a system back-end
		/// </summary>
        public virtual object Clone()
		{
			// A fresh wrapper receives the duplicated system data.
			MSystemBE temp = new MSystemBE();

			Duplicate( temp.m_pSystem, m_pSystem );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MSystemBE Assign( MSystemBE rhs )
		{
			if( this != rhs )
			{
				// Copies only when rhs is a different object, then returns this either way.
				Duplicate( m_pSystem, rhs.m_pSystem);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged system back-end data
        /// </summary>
        public UnmanagedTWinData.SystemBE* GetUnmanagedData()
        {
            // Returns m_pSystem unchanged.
            return m_pSystem;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MSubTypeBO : IDisposable
    {
        /// <summary>
        /// Native subtype object used by the list and update shortcuts below.
        /// </summary>
        private UnmanagedTWinData.SubTypeBO* m_pBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The copy is created for the same user guid before the native state is duplicated.
			MSubTypeBO temp = new MSubTypeBO( m_CurrentUserGuid );

			Duplicate( temp.m_pBO, m_pBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MSubTypeBO Assign( MSubTypeBO rhs )
		{
			if( this != rhs )
			{
				// Copies native state from rhs while keeping this object's user guid.
				Duplicate( m_pBO, rhs.m_pBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
		/// <summary>
        /// Calls GetSubTypeList overloaded to cache picklist by default
		/// </summary>
        public List<MSubTypeBE> GetSubTypeList()
        {
            // Always asks for the cached picklist by passing true.
            return GetSubTypeList(true);
        }// End of GetSubTypeList
		//----------------------
        /// <summary>
        ///  Calls UpdateSubType overloaded to not create a new subtype if one doesn't exist
        /// </summary>
        public int UpdateSubType(MSubTypeBE be)
        {
            // Passes false as the create flag and returns the two-argument overload's int
            // unchanged.
            return UpdateSubType(be, false);
        }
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

    public unsafe partial class MSystemAppBE : IDisposable
    {
        /// <summary>
        /// Native system app record behind this wrapper.
        /// </summary>
        private UnmanagedTWinData.SystemAppBE* m_pAppBE;

        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a system app back-end
		/// </summary>
        public virtual object Clone()
		{
			// A new wrapper is made to receive the duplicate.
			MSystemAppBE temp = new MSystemAppBE();

			Duplicate( temp.m_pAppBE, m_pAppBE );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MSystemAppBE Assign( MSystemAppBE rhs )
		{
			if( this != rhs )
			{
				// Skipped for self-assignment, so a.Assign(a) is a no-op that returns a.
				Duplicate( m_pAppBE, rhs.m_pAppBE);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged system app back-end data
        /// </summary>
        public UnmanagedTWinData.SystemAppBE* GetUnmanagedData()
        {
            // Returns the held pointer, not a copy.
            return m_pAppBE;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MSystemAppBO : IDisposable
    {
        /// <summary>
        /// Native system app object plus the guid of the current user.
        /// </summary>
        private UnmanagedTWinData.SystemAppBO* m_pAppBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The clone is built for the same user guid.
			MSystemAppBO temp = new MSystemAppBO( m_CurrentUserGuid );

			Duplicate( temp.m_pAppBO, m_pAppBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MSystemAppBO Assign( MSystemAppBO rhs )
		{
			if( this != rhs )
			{
				// Native state is copied from rhs and the user guid stays unchanged.
				Duplicate( m_pAppBO, rhs.m_pAppBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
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

    public unsafe partial class MSystemBO : IDisposable
    {
        /// <summary>
        /// Native system object used by GetSystemList and UpdateSystem.
        /// </summary>
        private UnmanagedTWinData.SystemBO* m_pSystemBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The copy carries the same user guid as the original.
			MSystemBO temp = new MSystemBO( m_CurrentUserGuid );

			Duplicate( temp.m_pSystemBO, m_pSystemBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MSystemBO Assign( MSystemBO rhs )
		{
			if( this != rhs )
			{
				// Only the native state is copied from rhs.
				Duplicate( m_pSystemBO, rhs.m_pSystemBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
		/// <summary>
        /// Calls GetSystemList overloaded to cache picklist by default
		/// </summary>
        public List<MSystemBE> GetSystemList()
        {
            // Always passes true, so this shortcut always requests the cached picklist.
            return GetSystemList(true);
        }// End of GetSystemList
		//----------------------
        /// <summary>
        /// Calls UpdateSystem overloaded to not create a new system if one doesn't exist
        /// </summary>
        public int UpdateSystem(MSystemBE be)
        {
            // Passes false as the create flag. The returned int is not examined here.
            return UpdateSystem(be, false);
        }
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

    public unsafe partial class MTechAppBE : IDisposable
    {
        /// <summary>
        /// Native technician app record behind this wrapper.
        /// </summary>
        private UnmanagedTWinData.TechAppBE* m_pAppBE;

        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a Tech app back-end
		/// </summary>
        public virtual object Clone()
		{
			// A fresh wrapper receives the duplicated data.
			MTechAppBE temp = new MTechAppBE();

			Duplicate( temp.m_pAppBE, m_pAppBE );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MTechAppBE Assign( MTechAppBE rhs )
		{
			if( this != rhs )
			{
				// Runs only for a distinct rhs. The target is this object's pointer.
				Duplicate( m_pAppBE, rhs.m_pAppBE);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged Tech app back-end data
        /// </summary>
        public UnmanagedTWinData.TechAppBE* GetUnmanagedData()
        {
            // Returns the held pointer itself.
            return m_pAppBE;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MTechAppBO : IDisposable
    {
        /// <summary>
        /// Native technician app object plus the current user guid.
        /// </summary>
        private UnmanagedTWinData.TechAppBO* m_pAppBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The clone is built for the same user guid before the native copy.
			MTechAppBO temp = new MTechAppBO( m_CurrentUserGuid );

			Duplicate( temp.m_pAppBO, m_pAppBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MTechAppBO Assign( MTechAppBO rhs )
		{
			if( this != rhs )
			{
				// Copies native state from rhs and leaves m_CurrentUserGuid as it was.
				Duplicate( m_pAppBO, rhs.m_pAppBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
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

    public unsafe partial class MTechBO : IDisposable
    {
        /// <summary>
        /// Native technician object used by GetTechList and UpdateTech.
        /// </summary>
        private UnmanagedTWinData.TechBO* m_pTechBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The copy is constructed with this wrapper's user guid.
			MTechBO temp = new MTechBO( m_CurrentUserGuid );

			Duplicate( temp.m_pTechBO, m_pTechBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MTechBO Assign( MTechBO rhs )
		{
			if( this != rhs )
			{
				// Native state comes from rhs and the user guid stays unchanged.
				Duplicate( m_pTechBO, rhs.m_pTechBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
		/// <summary>
        /// Calls GetTechList overloaded to cache picklist by default
		/// </summary>
        public List<MTechBE> GetTechList()
        {
            // Always requests the cached picklist. Call GetTechList(false) to skip caching.
            return GetTechList(true);
        }// End of GetTechList
		//----------------------
        /// <summary>
        ///  Calls UpdateTech overloaded to not create a new Tech if one doesn't exist
        /// </summary>
        public int UpdateTech(MTechBE be)
        {
            // Passes false as the create flag and returns the int unchanged.
            return UpdateTech(be, false);
        }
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

    public unsafe partial class MTestTypeBE : IDisposable
    {
        /// <summary>
        /// Native test type record behind this wrapper.
        /// </summary>
        private UnmanagedTWinData.TestTypeBE* m_pTestType;

        public override string ToString()
        {
            // Displays the test type by Name. A null Name gives null.
            return Name;
        }
        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a test type back-end
		/// </summary>
        public virtual object Clone()
		{
			// A new wrapper receives the duplicated test type data.
			MTestTypeBE temp = new MTestTypeBE();

			Duplicate( temp.m_pTestType, m_pTestType );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MTestTypeBE Assign( MTestTypeBE rhs )
		{
			if( this != rhs )
			{
				// Copies rhs's data into this wrapper when rhs is a different object.
				Duplicate( m_pTestType, rhs.m_pTestType);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged test type back-end data
        /// </summary>
        public UnmanagedTWinData.TestTypeBE* GetUnmanagedData()
        {
            // Returns the held pointer itself, not a copy.
            return m_pTestType;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MTestTypeBO : IDisposable
    {
        /// <summary>
        /// Native test type object plus the current user guid.
        /// </summary>
        private UnmanagedTWinData.TestTypeBO* m_pTestTypeBO;
        private string m_CurrentUserGuid;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			// The clone is created for the same user guid.
			MTestTypeBO temp = new MTestTypeBO( m_CurrentUserGuid );

			Duplicate( temp.m_pTestTypeBO, m_pTestTypeBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MTestTypeBO Assign( MTestTypeBO rhs )
		{
			if( this != rhs )
			{
				// Copies native state only. The user guid field keeps this object's value.
				Duplicate( m_pTestTypeBO, rhs.m_pTestTypeBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
		/// <summary>
        /// Calls GetTestTypeList overloaded to cache picklist by default
		/// </summary>
        public List<MTestTypeBE> GetTestTypeList()
        {
            // Always passes true to use the cached picklist.
            return GetTestTypeList(true);
        }// End of GetTestTypeList
		//----------------------
        /// <summary>
        ///  Calls UpdateTestType overloaded to not create a new test type if one doesn't exist
        /// </summary>
        public int UpdateTestType(MTestTypeBE be)
        {
            // Passes false as the create flag and returns the two-argument overload's int
            // unchanged.
            return UpdateTestType(be, false);
        }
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

    public unsafe partial class MTWinDBBO : IDisposable
    {
        /// <summary>
        /// Native database object behind the single shared wrapper held in m_pInstance.
        /// </summary>
        private UnmanagedTWinData.TWinDBBO* m_pTWinBO;

        /// <summary>
        /// Clone and Assign are protected, so code outside the class hierarchy can't copy the
        /// shared database wrapper.
        /// </summary>
        protected object Clone()
		{
			MTWinDBBO temp = new MTWinDBBO();

			Duplicate( temp.m_pTWinBO, m_pTWinBO );

			return temp;
		} // End of Clone
		//------------------------------------------------
		protected MTWinDBBO Assign( MTWinDBBO rhs )
		{
			if( this != rhs )
			{
				Duplicate( m_pTWinBO, rhs.m_pTWinBO );
			}
			return this;

		} // End of Assign
		//::::::::::::::::::::::::::::::::
        public static MTWinDBBO Instance( [MarshalAs(UnmanagedType.U1)] bool blocked, [MarshalAs(UnmanagedType.U1)] bool bPrefLocal, [MarshalAs(UnmanagedType.U1)] bool upgradeNeeded ) 
		{
			// In this three-argument form the caller's upgradeNeeded goes straight to the
			// constructor. m_UpgradeNeeded is written here but never read.
			// A blocked request always disposes any existing instance first, so it gets a newly
			// constructed one. A request that isn't blocked reuses whatever exists.
			if( blocked && m_pInstance != null ) 
			{
				Destroy();
			}

			// When an instance exists and blocked is false, the arguments are ignored.
			// Instance(false, true, false) after Instance(false, false, false) returns the first
			// object unchanged.
			if( m_pInstance == null ) 
			{
				try
				{
					m_pInstance = new MTWinDBBO( blocked, bPrefLocal, upgradeNeeded );
				}
				catch(MTWinDBUpgradeRequiredException upgradeEx)
				{
					// The failed construction never reached the assignment, so m_pInstance is
					// still null and the next call tries again.
					// Recording the upgrade requirement makes later calls of the shorter overloads
					// pass true into a constructor.
					m_UpgradeNeeded = true;
					
					// The caller receives the exception and no instance is returned.
					throw upgradeEx;
				}
			}

			return m_pInstance;
		} // End of Instance
		//------------------------------------------------
		//::::::::::::::::::::::::::::::::
        public static MTWinDBBO Instance( [MarshalAs(UnmanagedType.U1)] bool blocked, [MarshalAs(UnmanagedType.U1)] bool bPrefLocal ) 
		{
			// In this two-argument form, m_UpgradeNeeded decides between the three-argument
			// constructor with true and the plain two-argument constructor.
			if( blocked && m_pInstance != null ) 
			{
				Destroy();
			}			

			if( m_pInstance == null ) 
			{
				try
				{
					// For example, Instance(false, false) throws the upgrade exception and sets
					// the flag. A retry of Instance(false, false) then builds MTWinDBBO(false,
					// false, true).
					if(m_UpgradeNeeded)
					{
						m_pInstance = new MTWinDBBO(blocked, bPrefLocal, true);
					}
					else
					{
						m_pInstance = new MTWinDBBO( blocked, bPrefLocal );
					}
				}
				catch(MTWinDBUpgradeRequiredException upgradeEx)
				{
					m_UpgradeNeeded = true;
					
					// The flag stays set after the throw, so every later construction through this
					// overload takes the upgrade branch.
					throw upgradeEx;
				}
			}

			return m_pInstance;
		} // End of Instance
		//------------------------------------------------
        public static MTWinDBBO Instance( [MarshalAs(UnmanagedType.U1)] bool blocked ) 
		{
			// In this one-argument form, a set flag leads to the two-bool constructor with true as
			// its second argument, and otherwise to the one-bool constructor.
			if( blocked && m_pInstance != null ) 
			{
				// The same reset rule as the other overloads applies: a blocked call always gets a
				// fresh object.
				Destroy();
			}			

			if( m_pInstance == null ) 
			{
				try
				{
					if(m_UpgradeNeeded)
					{
						m_pInstance = new MTWinDBBO(blocked, true);
					}
					else
					{
						m_pInstance = new MTWinDBBO( blocked );
					}
					
				}
				catch(MTWinDBUpgradeRequiredException upgradeEx)
				{
					// The flag is set before rethrowing, so the next shorter-overload call takes
					// the upgrade branch.
					m_UpgradeNeeded = true;
					
					throw upgradeEx;
				}
			}

			return m_pInstance;
		} // End of Instance

		//::::::::::::::::::::::::::::::::
        public static MTWinDBBO Instance() 
		{
			// This form never disposes an existing instance, since it has no blocked argument. It
			// builds an object only when none exists.
			if( m_pInstance == null ) 
			{
				try
				{
					if(m_UpgradeNeeded)
					{
						// With the flag set it builds with false and true. Otherwise it uses the
						// parameterless constructor.
						m_pInstance = new MTWinDBBO(false, true);
					}
					else
					{
						m_pInstance = new MTWinDBBO();
					}				
				}
				catch(MTWinDBUpgradeRequiredException upgradeEx)
				{
					// The flag is set here as in the other overloads, so later calls see it too.
					m_UpgradeNeeded = true;
					
					throw upgradeEx;
				}
			}

			return m_pInstance;
		} // End of Instance
		//------------------------------------------------		
		//::::::::::::::::::::::::::::::::
		public static void Destroy() 
		{
			// Disposes and clears the shared instance but leaves m_UpgradeNeeded as it was, so an
			// upgrade requirement seen earlier still steers the next construction.
			if( m_pInstance != null ) 
			{
                m_pInstance.Dispose();
                m_pInstance = null;
			}
		} // End of Destroy
		//------------------------------------------------
        public void AddListItem( MTWinField Field, MTWinListData ListData ) 
		{   
			// Passes three native pointers: this object's, the field's from GetUnmanagedField and
			// the list data's from GetUnmanagedData. A null Field or ListData throws
			// NullReferenceException before the native call.
			addListItem( m_pTWinBO, Field.GetUnmanagedField(), ListData.GetUnmanagedData() );

		} // End of AddListItem
		//::::::::::::::::::::::::::::::::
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
        private static MTWinDBBO m_pInstance = null;
        /// <summary>
        /// Set to true whenever a constructor throws MTWinDBUpgradeRequiredException inside
        /// Instance. The shorter Instance overloads read it to choose an upgrade constructor.
        /// </summary>
        private static bool m_UpgradeNeeded = false;
    }

    public partial class MPatientExplorer : IDisposable
    {
		/// <summary>
		/// Ctor is inaccessible 
		/// </summary>
        protected MPatientExplorer() //Singleton
        {
        }

        /// <summary>
        /// Returns this rather than a copy, keeping a single explorer object.
        /// </summary>
        protected virtual object Clone()
		{
			return this;
		} // End of Clone
		//----------------------------
		protected virtual MPatientExplorer Assign( MPatientExplorer rhs)
		{
			
			// Ignores rhs and returns this.
			return this;
		} // End of Assign
		//------------------------------------------------
        public static MPatientExplorer Instance() 
		{
			if( m_pInstance == null ) 
			{
                // The explorer is created on the first call. Later calls return it until Destroy
                // clears the field.
                m_pInstance = new MPatientExplorer();
			}

			return m_pInstance;
		} // End of Instance
		//------------------------------------------------		
		public static void Destroy() 
		{
			// Does nothing when no explorer exists. Otherwise it disposes the explorer and clears
			// the field so Instance can build a new one.
			if( m_pInstance != null ) 
			{
                m_pInstance.Dispose();
                m_pInstance = null;
			}
		} // End of Destroy
		//----------------------
        private void Cleanup()
		{
			// Cleanup, manDispose and both branches of Dispose(bool) all end in the same
			// destroyPatExp call.
			destroyPatExp();
		} // End of Cleanup
		//------------------
        private void manDispose()
		{
			destroyPatExp();
		} // End of manDispose
		//------------------
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManDispose)
		{
			// The flag makes no difference here: true calls destroyPatExp directly and false
			// reaches it through manDispose.
			if( bManDispose )
			{
				destroyPatExp();
			}
			else
			{
				manDispose();
			}

		} // End of Dispose
		//---------------------
		#region IDisposable Members
        public void Dispose()
		{
			// Runs the true branch and then suppresses finalization for this object.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		//-----------------
		// Data Members for Class Attributes

		private static MPatientExplorer m_pInstance = null;


    }

    public unsafe partial class MUserBE : IDisposable
    {
        /// <summary>
        /// Native user record behind this wrapper.
        /// </summary>
        private UnmanagedTWinData.UserBE* m_pUser;

        public override string ToString()
        {
            // Same format as the technician wrapper: FirstName "X" and LastName "Y" give "X Y",
            // and a null FirstName gives " Y".
            StringBuilder builder = new StringBuilder(FirstName);
            builder.Append(" ");
            builder.Append(LastName);

            return builder.ToString();
        }
        //::::::::::::::::::::::::::::::::
        /// <summary>
		/// Creates a clone of a user back-end
		/// </summary>
        public virtual object Clone()
		{
			MUserBE temp = new MUserBE();

			// A fresh wrapper receives the duplicated user data, target first and source second.
			Duplicate( temp.m_pUser, m_pUser );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MUserBE Assign( MUserBE rhs )
		{
			if( this != rhs )
			{
				// Copies rhs's user data into this wrapper when rhs is a different object.
				Duplicate( m_pUser, rhs.m_pUser);
			}
			return this;
		} // End of Assign
		//------------------------------------------------
        /// <summary>
        /// Returns reference to unmanaged user back-end data
        /// </summary>
        public UnmanagedTWinData.UserBE* GetUnmanagedData()
        {
            // Returns the held pointer itself rather than a copy.
            return m_pUser;
        }// End of GetUnmanagedData
        //--------------------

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

    public unsafe partial class MUserBO : IDisposable
    {
        /// <summary>
        /// Unlike the other BO wrappers, this one keeps no user guid, so Clone uses the
        /// parameterless constructor.
        /// </summary>
        private UnmanagedTWinData.UserBO* m_pUserBO;

        //::::::::::::::::::::::::::::::::
        public virtual object Clone()
		{
			MUserBO temp = new MUserBO();

			Duplicate( temp.m_pUserBO, m_pUserBO );

			return temp;
		} // End of Clone
		//------------------------------------------------

        //::::::::::::::::::::::::::::::::
		public virtual MUserBO Assign( MUserBO rhs )
		{
			if( this != rhs )
			{
				Duplicate( m_pUserBO, rhs.m_pUserBO );
			}
			return this;

		} // End of Assign
		//------------------------------------------------		
		/// <summary>
        /// Calls GetUserList overloaded to cache picklist by default
		/// </summary>
        public List<MUserBE> GetUserList()
        {
            // Always passes true to use the cached picklist.
            return GetUserList(true);
        }// End of GetUserList
		//----------------------
        /// <summary>
        ///  Calls UpdateUser overloaded to not create a new user if one doesn't exist
        /// </summary>
        public int UpdateUser(MUserBE be)
        {
            // Passes false as the create flag and returns the int unchanged.
            return UpdateUser(be, false);
        }
        /// <summary>
        /// Calls UserNameExists overloaded to not create a new user.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UserNameExists(string name)
        {
            // Passes false as the second argument. The return attribute marshals the result as a
            // one-byte bool.
            return UserNameExists(name, false);
        }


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
