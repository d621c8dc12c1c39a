/*
 * The native half of the data layer. Each type below is an opaque native record: the managed
 * wrappers hold pointers to them and never look inside. A record is a block of native memory that
 * Rec maps to the record's values; the layer creates, deep-copies and frees the blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace UnmanagedTWinData
{
    public struct AccessBO { }
    public struct ArchiveDataBE { }
    public struct ArchiveDataBO { }
    public struct ArchiveJobBE { }
    public struct ArchiveJobBO { }
    public struct DiagCodesBE { }
    public struct DiagCodeBO { }
    public struct FacilityAppBE { }
    public struct FacilityAppBO { }
    public struct FacilityBE { }
    public struct FacilityBO { }
    public struct GroupFieldSet { }
    public struct HL7ReportBE { }
    public struct HL7ReportBO { }
    public struct HL7SummaryBE { }
    public struct HL7SummaryBO { }
    public struct PatientAppBE { }
    public struct PatientAppBO { }
    public struct PatientBE { }
    public struct PatientBO { }
    public struct QueryBE { }
    public struct QueryBO { }
    public struct ReportBE { }
    public struct ReportBO { }
    public struct RoomAppBE { }
    public struct RoomAppBO { }
    public struct RoomBE { }
    public struct RoomBO { }
    public struct SavedQueryBE { }
    public struct StringTrans { }
    public struct StudyLinkBE { }
    public struct StudyLinkBO { }
    public struct SubTypeBE { }
    public struct SubTypeBO { }
    public struct SystemAppBE { }
    public struct SystemAppBO { }
    public struct SystemBE { }
    public struct SystemBO { }
    public struct TechAppBE { }
    public struct TechAppBO { }
    public struct TechBE { }
    public struct TechBO { }
    public struct TestTypeBE { }
    public struct TestTypeBO { }
    public struct TWinDBBO { }
    public struct TWinField { }
    public struct TWinFieldData { }
    public struct TWinGroup { }
    public struct TWinListData { }
    public struct TWinSE { }
    public struct UserBE { }
    public struct UserBO { }

    /// <summary>
    /// The values of one native record, keyed by name, and the block that stands for it. A value
    /// that is itself a Rec, or a list of them, belongs to this record: copies copy it and Free
    /// frees it.
    /// </summary>
    internal sealed unsafe class Rec : Dictionary<string, object>
    {
        static readonly Dictionary<IntPtr, Rec> s_Blocks = new Dictionary<IntPtr, Rec>();
        IntPtr m_Block;

        internal static T* New<T>() where T : unmanaged
        {
            return (T*)new Rec().Block;
        }

        /// <summary>
        /// The record's block, allocated the first time it is asked for.
        /// </summary>
        internal IntPtr Block
        {
            get
            {
                lock (s_Blocks)
                {
                    if (m_Block == IntPtr.Zero)
                    {
                        m_Block = Marshal.AllocHGlobal(IntPtr.Size);
                        s_Blocks[m_Block] = this;
                    }
                    return m_Block;
                }
            }
        }

        internal static Rec At(void* block)
        {
            lock (s_Blocks)
            {
                return s_Blocks[(IntPtr)block];
            }
        }

        /// <summary>
        /// Frees the record behind the block and all it owns; a null or already freed block is left
        /// alone.
        /// </summary>
        internal static void Free<T>(ref T* block) where T : unmanaged
        {
            Rec rec;
            lock (s_Blocks)
            {
                if (block == null || !s_Blocks.TryGetValue((IntPtr)block, out rec))
                    return;
            }
            rec.Release();
            block = null;
        }

        void Release()
        {
            Drop();
            lock (s_Blocks)
            {
                if (m_Block != IntPtr.Zero)
                {
                    s_Blocks.Remove(m_Block);
                    Marshal.FreeHGlobal(m_Block);
                    m_Block = IntPtr.Zero;
                }
            }
        }

        void Drop()
        {
            foreach (object value in Values)
            {
                if (value is Rec rec)
                    rec.Release();
                else if (value is List<Rec> list)
                    list.ForEach(item => item.Release());
            }
            Clear();
        }

        internal Rec Copy()
        {
            Rec copy = new Rec();
            copy.CopyFrom(this);
            return copy;
        }

        /// <summary>
        /// Replaces this record's values with deep copies of the source's.
        /// </summary>
        internal void CopyFrom(Rec source)
        {
            if (source == this)
                return;
            Drop();
            foreach (KeyValuePair<string, object> pair in source)
                this[pair.Key] = pair.Value is Rec rec ? rec.Copy()
                    : pair.Value is List<Rec> list ? list.ConvertAll(item => item.Copy())
                    : pair.Value;
        }

        /// <summary>
        /// The value under key as T: default(T) when it is missing or null, converted when it
        /// comes from the database in another type.
        /// </summary>
        internal T Get<T>(string key)
        {
            if (!TryGetValue(key, out object value) || value == null)
                return default(T);
            if (value is T typed)
                return typed;
            if (typeof(T) == typeof(Guid))
                return (T)(object)new Guid(value.ToString());
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
