using System;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;

namespace MCommonUI
{
    public class TWinDBSecuritySettings
    {
        public TWinDBSecuritySettings()
        {
        }

        /// <summary>
        /// Modifiy the Security of the INI file
        /// </summary>
        /// <returns>Returns bool value</returns>
        public bool ModifyINISecuritySettings()
        {
            //Get the Path of the Windows directory
            string sPath = Path.GetDirectoryName(Environment.SystemDirectory);

            DirectoryInfo directorySettings = new DirectoryInfo(sPath); 

            SecurityIdentifier mysi = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            NTAccount mynta = mysi.Translate(typeof(NTAccount)) as NTAccount;
            string userName = mynta.ToString();           
                       
            DirectorySecurity directorySecuritySettings = directorySettings.GetAccessControl();
            AuthorizationRuleCollection rulesCollection = directorySecuritySettings.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));
            foreach (AccessRule checkRule in rulesCollection)
            {
                if (checkRule.IdentityReference is NTAccount)
                {
                    NTAccount account = checkRule.IdentityReference as NTAccount;
                    if (account.Value.Contains("Everyone"))
                    {
                        directorySecuritySettings.RemoveAccessRuleAll(new FileSystemAccessRule(userName, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                        directorySettings.SetAccessControl(directorySecuritySettings);
                        break;  //Exit if the rule is applied
                    }
                }
            }

            //Concat the actual path with name of ini file
            string fileName1 = sPath + "\\WEEG.ini";

            //Get the control of ini file
            FileSecurity fileSS1;
            if (File.Exists(fileName1))
            {
                fileSS1 = File.GetAccessControl(fileName1);
                //Add the access rule
                fileSS1.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.Modify, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                //Set the access control
                File.SetAccessControl(fileName1, fileSS1);
            }

            //Concat the actual path with name of ini file
            string fileName2 = sPath + "\\PSG Recorder.ini";

            //Get the control of ini file
            FileSecurity fileSS2;
            if (File.Exists(fileName2))
            {
                fileSS2 = File.GetAccessControl(fileName2);
                //Add the access rule
                fileSS2.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.Modify, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                //Set the access control
                File.SetAccessControl(fileName2, fileSS2);
            }

            //Concat the actual path with name of ini file
            string fileName3 = sPath + "\\PSG Review.ini";

            //Get the control of ini file
            FileSecurity fileSS3;
            if (File.Exists(fileName3))
            {
                fileSS3 = File.GetAccessControl(fileName3);
                //Add the access rule
                fileSS3.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.Modify, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                //Set the access control
                File.SetAccessControl(fileName3, fileSS3);
            }

            //Concat the actual path with name of ini file
            string fileName4 = sPath + "\\EEG Recorder.ini";

            //Get the control of ini file
            FileSecurity fileSS4;
            if (File.Exists(fileName4))
            {
                fileSS4 = File.GetAccessControl(fileName4);
                //Add the access rule
                fileSS4.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.Modify, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                //Set the access control
                File.SetAccessControl(fileName4, fileSS4);
            }

            //Concat the actual path with name of ini file
            string fileName5 = sPath + "\\EEG Review.ini";

            //Get the control of ini file
            FileSecurity fileSS5;
            if (File.Exists(fileName5))
            {
                fileSS5 = File.GetAccessControl(fileName5);
                //Add the access rule
                fileSS5.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.Modify, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                //Set the access control
                File.SetAccessControl(fileName5, fileSS5);
            }

            //Concat the actual path with name of ini file
            string fileName6 = sPath + "\\LTM Recorder.ini";

            //Get the control of ini file
            FileSecurity fileSS6;
            if (File.Exists(fileName6))
            {
                fileSS6 = File.GetAccessControl(fileName6);
                //Add the access rule
                fileSS6.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.Modify, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                //Set the access control
                File.SetAccessControl(fileName6, fileSS6);
            }

            //Concat the actual path with name of ini file
            string fileName7 = sPath + "\\LTM Review.ini";

            //Get the control of ini file
            FileSecurity fileSS7;
            if (File.Exists(fileName7))
            {
                fileSS7 = File.GetAccessControl(fileName7);
                //Add the access rule
                fileSS7.AddAccessRule(new FileSystemAccessRule(userName, FileSystemRights.Modify, InheritanceFlags.None, PropagationFlags.None, AccessControlType.Allow));
                //Set the access control
                File.SetAccessControl(fileName7, fileSS7);
            }

            return true;
        }
    }
}
