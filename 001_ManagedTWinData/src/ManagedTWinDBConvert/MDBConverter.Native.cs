namespace ManagedTWinDBConvert
{
    public partial class MDBConverter
    {
        /// <summary>
        /// The converter holds no native converter (the constructor sets none), so there is nothing
        /// to free but the pointer.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            m_pConverter = null;
        }
    }
}
