using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using ManagedTWinDAL;

namespace MCommonUI
{
	public class PrintDataGridView
	{
		string m_pageHeader = "";
		private string m_Query = "";
		private DataGridView m_DataGridViewToPrint;
		private PrintDocument m_printDocument;
		private StringFormat m_stringFormat;
		private double m_totalWidth;
		private int m_rowPos;
		private bool m_newPage;
		private int m_pageNo;
		private int m_rowHeight;
		private int m_pageCount;
		private ArrayList m_columnLefts = new ArrayList();
		private ArrayList m_columnWidths = new ArrayList();

		public PrintDataGridView(DataGridView dataGridViewToPrint)
		{
			m_DataGridViewToPrint = dataGridViewToPrint;

			m_printDocument = new PrintDocument();
			m_printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
			m_printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
		}

		/// <summary>
		/// Starts the printing of document
		/// </summary>
		public void DoPrintDocument()
		{
			if (m_DataGridViewToPrint.Rows.Count == 0)
			{
				MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_NODATATOPRINT, (int)tag_TWinIDs.kSZIDG_GEN));
				return;
			}

			try
			{
				m_printDocument.Print();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_ERRORTITLE, (int)tag_TWinIDs.kSZIDG_ERROR) + ex.Message, MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_EXPDBXERROR, (int)tag_TWinIDs.kSZIDG_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens a PageSetupDialog containing the setting for the document
		/// from the printDocument object.
		/// </summary>
		public DialogResult DoPageSetup()
		{
			PageSetupDialog pdlg = new PageSetupDialog();
			pdlg.Document = m_printDocument;

			pdlg.PageSettings.Landscape = true;

			return pdlg.ShowDialog();
		}

		/// <summary>
		/// Opens a print perview for the DataGrid by means
		/// of the printDocument object.
		/// </summary>
		public DialogResult DoPrintPreview()
		{
			try
			{
				if (m_DataGridViewToPrint.Rows.Count == 0)
				{
					MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_NODATATOPRINT, (int)tag_TWinIDs.kSZIDG_GEN));
					return DialogResult.Cancel;
				}
				// Mono's preview leaves its own controller on the document: keep the one that prints
				PrintController printController = m_printDocument.PrintController;
				// Build the form
				PrintPreviewDialog pdlg = new PrintPreviewDialog();
				// Setting the document
				pdlg.Document = m_printDocument;
				pdlg.PrintPreviewControl.Zoom = 1;
				pdlg.Height = 500;
				pdlg.Width = 875;
				// Execute the preview window
				DialogResult result = pdlg.ShowDialog();
				pdlg.Dispose();
				m_printDocument.PrintController = printController;
				return result;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_ERRORTITLE, (int)tag_TWinIDs.kSZIDG_ERROR) + ex.Message, MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_EXPDBXERROR, (int)tag_TWinIDs.kSZIDG_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return DialogResult.Cancel;
			}
		}

		public string Query
		{
			get { return this.m_Query; }
			set { this.m_Query = value; }
		}

		/// <summary>
		/// This property controls the text that will be displayed in the page header
		/// </summary>
		public string PageHeader
		{
			get { return this.m_pageHeader; }
			set { this.m_pageHeader = value; }
		}

		/// <summary>
		/// Called before the document is going to be printed.
		/// Here we calculate the total width of the document.
		/// </summary>
		void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			m_stringFormat = new StringFormat();
			m_stringFormat.Alignment = StringAlignment.Near;
			m_stringFormat.LineAlignment = StringAlignment.Center;
			m_stringFormat.Trimming = StringTrimming.EllipsisCharacter;

			m_totalWidth = 0;

			foreach (DataGridViewColumn col in m_DataGridViewToPrint.Columns)
				if (col.Visible)
					m_totalWidth += col.Width;

			// Mono's DataGridViewColumn.InheritedStyle leaves out the grid's DefaultCellStyle, which
			// .NET merges in: give such columns the font and colour that they inherit there.
			foreach (DataGridViewColumn col in m_DataGridViewToPrint.Columns)
				if (col.InheritedStyle.Font == null)
				{
					col.DefaultCellStyle.Font = m_DataGridViewToPrint.DefaultCellStyle.Font;
					col.DefaultCellStyle.ForeColor = m_DataGridViewToPrint.DefaultCellStyle.ForeColor;
				}

			m_pageNo = 1;
			m_newPage = true;
			m_rowPos = 0;
		}

		/// <summary>
		/// Called when the document needs to know what to print.
		/// </summary>
		void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			int columnWidth;
			double rowsPrinted = 0;
			int topMargin = e.MarginBounds.Top;
			int columnLeft = e.MarginBounds.Left;

			// On the first page, we need to run some specific tasks
			if (m_pageNo == 1)
			{
				// First, reset some values
				m_columnLefts.Clear();
				m_columnWidths.Clear();
				m_rowHeight = 0;
				m_pageCount = 0;

				// Second, based on the column width proportion and the document width
				// and page height, calculate the exact width and height for each column
				foreach (DataGridViewColumn col in m_DataGridViewToPrint.Columns)
				{
					if (col.Visible)
					{
						double columnActualWidth = (Convert.ToDouble(col.Width) / m_totalWidth) * m_totalWidth * (Convert.ToDouble(e.MarginBounds.Width) / m_totalWidth);
						columnWidth = Convert.ToInt32(Math.Floor(columnActualWidth));
						m_rowHeight = Math.Max(m_rowHeight, Convert.ToInt32(e.Graphics.MeasureString(col.HeaderText, col.InheritedStyle.Font, columnWidth).Height) + 11);

						m_columnLefts.Add(columnLeft);
						m_columnWidths.Add(columnWidth);
						columnLeft += columnWidth;

					}
				}
			} 

			// Second! Print the rows on the grid.
			while (m_rowPos < m_DataGridViewToPrint.Rows.Count)
			{
				// define the current row
				DataGridViewRow row = m_DataGridViewToPrint.Rows[m_rowPos];

				// Checks whether the row, printed below the current position, fits on the remaining page space
				if (topMargin + 2 * m_rowHeight > e.MarginBounds.Height + e.MarginBounds.Top)
				{
					DrawFooter(e, rowsPrinted);
					m_newPage = true;
					m_pageNo++;
					e.HasMorePages = true;

					// Quit the routine, the next piece of the grid
					// will be printed on the next page
					return;
				}

				// Printing the headers
				if (m_newPage)
				{
					// Page Title
					using (Font titleFont = new Font(m_DataGridViewToPrint.Font, FontStyle.Bold))
						e.Graphics.DrawString(m_pageHeader, titleFont, Brushes.Black,
									e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString(m_pageHeader, titleFont, e.MarginBounds.Width).Height - 26);
					if (m_Query != "")
					{
						Font queryFont = new Font(m_DataGridViewToPrint.Font, FontStyle.Regular);
						Size queryStrSize = e.Graphics.MeasureString(m_Query, queryFont).ToSize();
						int rectWidth = e.MarginBounds.Right - e.MarginBounds.Left;
						int rectHeight = queryFont.Height * (queryStrSize.Width / rectWidth + 1);
						Rectangle rect = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top - 13, rectWidth, rectHeight);
						e.Graphics.DrawString(m_Query, queryFont, Brushes.Black, rect);
						queryFont.Dispose();
						topMargin = e.MarginBounds.Top + rectHeight;
					}
					else
					{
						topMargin = e.MarginBounds.Top;
					}

					// Column headers
					int i = 0;
					foreach (DataGridViewColumn GridCol in m_DataGridViewToPrint.Columns)
					{
						if (GridCol.Visible)
						{
							e.Graphics.FillRectangle(Brushes.LightGray, new Rectangle(Convert.ToInt32(m_columnLefts[i]), topMargin, Convert.ToInt32(m_columnWidths[i]), m_rowHeight));
							e.Graphics.DrawRectangle(Pens.Black, new Rectangle(Convert.ToInt32(m_columnLefts[i]), topMargin, Convert.ToInt32(m_columnWidths[i]), m_rowHeight));
							using (SolidBrush headerBrush = new SolidBrush(GridCol.InheritedStyle.ForeColor))
								e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, headerBrush,
									new RectangleF(Convert.ToInt32(m_columnLefts[i]), topMargin, Convert.ToInt32(m_columnWidths[i]), m_rowHeight), m_stringFormat);
							i++;
						}
					}

					m_newPage = false;
				}

				topMargin += m_rowHeight;
				int j = 0;
				// Printing Cells
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (m_DataGridViewToPrint.Columns[cell.ColumnIndex].Visible)
					{
						string sCellValue = string.Empty;
						if (cell.Value != null)
							sCellValue = cell.Value.ToString();

						using (SolidBrush cellBrush = new SolidBrush(cell.InheritedStyle.ForeColor))
							e.Graphics.DrawString(sCellValue, cell.InheritedStyle.Font, cellBrush,
								new RectangleF(Convert.ToInt32(m_columnLefts[j]), topMargin, Convert.ToInt32(m_columnWidths[j]), m_rowHeight), m_stringFormat);
						e.Graphics.DrawRectangle(Pens.Black, new Rectangle(Convert.ToInt32(m_columnLefts[j]), topMargin, Convert.ToInt32(m_columnWidths[j]), m_rowHeight));
						j++;
					}                        
				}

				// Next row position on the grid
				m_rowPos++;
				rowsPrinted++;
			}

			DrawFooter(e, rowsPrinted);

			// The last page was printed
			e.HasMorePages = false;
		}

		/// <summary>
		/// Prints the page footer
		/// </summary>
		private void DrawFooter(PrintPageEventArgs e, double RowsPerPage)
		{
			if (m_pageCount == 0)
			{
				m_pageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(m_DataGridViewToPrint.Rows.Count) / RowsPerPage));
			}

			string footer = string.Format("Page {0} of {1}", m_pageNo.ToString(), m_pageCount.ToString());

			e.Graphics.DrawString(
				footer, m_DataGridViewToPrint.Font, Brushes.Black,
				e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(footer, m_DataGridViewToPrint.Font, e.MarginBounds.Width).Width) / 2,
				e.MarginBounds.Top + e.MarginBounds.Height + 31
				);
		}
	}
}
