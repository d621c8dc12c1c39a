/*
 * Toggles one PatientObservationSheet window by scanning the application's open forms for that
 * name. It closes the match, brings it to the front, or creates and shows a new sheet for the
 * given file.
 */
using System;
using System.Windows.Forms;

namespace MCommonUI
{
    public class CreatePatientObservationSheet
    {
        private PatientObservationSheet PatientObsSheetObj;
        public CreatePatientObservationSheet() { }

        public void PatientObservationSheetPopulate(String strCurrentFileName , bool bPatObsClose)
        {
            bool bFormFound = false;
            String strFormName = "PatientObservationSheet";

            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name.Equals(strFormName))
                {
                    bFormFound = true;

                    if (bPatObsClose)
                    {
                        frm.Close();
                        // Returning right after Close leaves the loop before Application.OpenForms
                        // is enumerated again, since closing a form removes it from that
                        // collection.
                        return;
                    }
                    else
                    {
                        frm.BringToFront();
                        break;
                    }
                }
            }

            // A new sheet opens only when nothing matched and closing was not asked. A close
            // request with no sheet open does nothing.
            if (!bPatObsClose && !bFormFound)
            {
                PatientObsSheetObj = new PatientObservationSheet(strCurrentFileName);
                PatientObsSheetObj.Show();
            }
        }
    }
}
