/*
 * Users and their access records. A password is kept only in encrypted form: a one-way SHA-256
 * hash, in Base64.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnmanagedTWinData;

namespace ManagedTWinData
{
    public unsafe partial class MUserBE
    {
        public MUserBE()
        {
            m_pUser = Rec.New<UserBE>();
        }

        public string UserName
        {
            get { return Rec.At(m_pUser).Get<string>("UserName"); }
            set { Rec.At(m_pUser)["UserName"] = value; }
        }

        public string FirstName
        {
            get { return Rec.At(m_pUser).Get<string>("FirstName"); }
            set { Rec.At(m_pUser)["FirstName"] = value; }
        }

        public string LastName
        {
            get { return Rec.At(m_pUser).Get<string>("LastName"); }
            set { Rec.At(m_pUser)["LastName"] = value; }
        }

        /// <summary>
        /// Setting stores the encrypted form of the text; reading gives that encrypted form.
        /// </summary>
        public string Password
        {
            get { return EncryptedPassword; }
            set { EncryptedPassword = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(value ?? ""))); }
        }

        /// <summary>
        /// The encrypted form of the password, set as it is.
        /// </summary>
        public string EncryptedPassword
        {
            get { return Rec.At(m_pUser).Get<string>("Password"); }
            set { Rec.At(m_pUser)["Password"] = value; }
        }

        /// <summary>
        /// A copy of the user's access record; setting it gives the user that access.
        /// </summary>
        public MAccessBE AccessBE
        {
            get
            {
                MAccessBE access = new MAccessBE();
                Rec record = Rec.At(access.GetUnmanagedData());
                record["ID"] = Rec.At(m_pUser).Get<string>("AccessID");
                record["Name"] = Rec.At(m_pUser).Get<string>("AccessName");
                record["AccessLevel"] = Rec.At(m_pUser).Get<int>("AccessLevel");
                return access;
            }
            set
            {
                Rec record = Rec.At(value.GetUnmanagedData());
                Rec.At(m_pUser)["AccessID"] = record.Get<string>("ID");
                Rec.At(m_pUser)["AccessName"] = record.Get<string>("Name");
                Rec.At(m_pUser)["AccessLevel"] = record.Get<int>("AccessLevel");
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pUser);
        }
    }

    public unsafe partial class MUserBO
    {
        const string UserColumns = "SELECT Users.*, Access.Name AS AccessName, Access.AccessLevel FROM Users ";

        public MUserBO()
        {
            m_pUserBO = Rec.New<UserBO>();
        }

        public List<MUserBE> GetUserList(bool cache)
        {
            return MTWinDBBO.ListOf(m_pUserBO, UserColumns + "LEFT JOIN Access ON Access.ID = Users.AccessID", cache, () => new MUserBE(), be => (IntPtr)be.GetUnmanagedData());
        }

        /// <summary>
        /// Writes the user, with the encrypted password and the access record's ID, over the stored
        /// one; a new user is added only with create.
        /// </summary>
        public int UpdateUser(MUserBE be, bool create)
        {
            return MTWinDBBO.Instance().Update("Users", Rec.At(be.GetUnmanagedData()), create);
        }

        /// <summary>
        /// Whether a user has that name; with create true, a missing name is added as a new user.
        /// </summary>
        public bool UserNameExists(string name, bool create)
        {
            bool exists = MTWinDBBO.Instance().Select("SELECT ID FROM Users WHERE UserName = @p0", name).Count > 0;
            if (!exists && create)
            {
                MTWinDBBO.Instance().Execute("INSERT INTO Users (ID, UserName) VALUES (@p0, @p1)", Guid.NewGuid().ToString(), name);
            }
            return exists;
        }

        /// <summary>
        /// True when a stored user with an access record has the BE's user name and encrypted
        /// password; the BE is then filled from the database, names and access record included.
        /// </summary>
        public bool GetUserByLogin(MUserBE user)
        {
            Rec login = Rec.At(user.GetUnmanagedData());
            List<Rec> found = MTWinDBBO.Instance().Select(UserColumns + "JOIN Access ON Access.ID = Users.AccessID WHERE Users.UserName = @p0 AND Users.Password = @p1",
                login.Get<string>("UserName"), login.Get<string>("Password"));
            if (found.Count == 0)
            {
                return false;
            }
            login.CopyFrom(found[0]);
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
            Rec.Free(ref m_pUserBO);
        }
    }
}
