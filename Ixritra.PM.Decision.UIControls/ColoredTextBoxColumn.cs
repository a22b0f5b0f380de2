namespace Ixritra.PM.Decision.UIControls
{

	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	/// <summary>
	/// a custom textbox column for the datagrid that adds colouring for the header cells
	/// </summary>
	public class ColoredTextBoxColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// Fraction of the cell width treated as the left or right drop zone; FindRegion uses the
		/// same value, so hit testing and the painted strip stay in step. For a 100 pixel wide cell
		/// each side strip is 10 pixels.
		/// </summary>
		public const float c_widthMargin = 0.1f;
		/// <summary>
		/// Fraction of the cell height treated as the top or bottom drop zone. For a 30 pixel high
		/// cell each strip is 6 pixels.
		/// </summary>
		public const float c_heightMargin = 0.2f;

		/// <summary>
		/// send DataGridFormatCellEvent event to column style
		/// </summary>
		public event FormatCellEventHandler SetCellFormat;
		
		private int _column;
		private StringFormat _stringFormat;
		

		/// <summary>
		/// Draws a rounded rectangle on a device context
		/// </summary>
		/// <param name="hdc">handle to the device context</param>
		/// <param name="nLeftRect">x-coordinate of upper-left corner of rectangle</param>
		/// <param name="nTopRect">y-coordinate of upper-left corner of rectangle</param>
		/// <param name="nRightRect">x-coordinate of lower-right corner of rectangle</param>
		/// <param name="nBottomRect">y-coordinate of lower-right corner of rectangle</param>
		/// <param name="nWidth">width of ellipse used to draw rounded corners</param>
		/// <param name="nHeight">height of ellipse used to draw rounded corners</param>
		/// <returns>false if the rectangle could not be drawn</returns>
		[DllImport("gdi32.dll")]
		static extern bool RoundRect(IntPtr hdc, int nLeftRect, int nTopRect, 
			int nRightRect, int nBottomRect, int nWidth, int nHeight);
		
		[DllImport("gdi32.dll")] 
		static extern IntPtr SelectObject (IntPtr hdc, IntPtr hgdiobj);
		
		
		[DllImport("gdi32.dll")]
		static extern IntPtr GetStockObject (int fnObject); 
		
		[DllImport("gdi32.dll")] 
		static extern int SetDCBrushColor (IntPtr hdc, int crColor);
		
		[DllImport("gdi32.dll")] 
		static extern int SetDCPenColor (IntPtr hdc, int crColor);
		
		public ColoredTextBoxColumn(int column)
		{
			_column = column;
			_stringFormat = new System.Drawing.StringFormat();
			_stringFormat.Alignment = StringAlignment.Center;
			_stringFormat.LineAlignment = StringAlignment.Center;
		}

		protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, 
			System.Drawing.Rectangle bounds, bool readOnly, System.String instantText, bool cellIsVisible)
		{
			//do not support editing
		}

		
		/// <summary>
		/// Lets SetCellFormat handlers choose brushes, font and drop indicator. Any exception falls
		/// back to the base DataGrid painting, unless the cell's text was already drawn.
		/// </summary>
		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
		{
			bool painted = false;
			try
			{
				object value = GetColumnValueAtRow(source, rowNum);
				String cellValue = value as String;
		
				DataGridFormatCellEventArgs formatCellArgs = new DataGridFormatCellEventArgs(rowNum, this._column, 
					DataGridTableStyle.DataGrid.Font, backBrush, foreBrush, cellValue);



				if (SetCellFormat != null)
				{
					SetCellFormat(this, formatCellArgs);
					// The local brushes are refreshed so the fallback base.Paint in the finally
					// block uses the handler's colours.
					backBrush = formatCellArgs.BackBrush;
					foreBrush = formatCellArgs.ForeBrush;
				}
				//if the formatting event handler doesn't indicate to ignore drawing the background (or it's a place holder cell), draw it
				if(formatCellArgs.DrawGrid || formatCellArgs.IsPlaceHolder)
				{
					g.FillRectangle(formatCellArgs.BackBrush, bounds);
				}
				else
				{
					//otherwise draw a gray background
					g.FillRectangle(Brushes.LightGray, bounds);
					DrawRoundRect(g, formatCellArgs.BackBrush, bounds);
				}
				
				// Empty data cells show a light 4 by 4 grid instead of text.
				if(cellValue != null && cellValue.Length > 0)
				{
					g.DrawString(value.ToString(), formatCellArgs.Font, formatCellArgs.ForeBrush,
						(RectangleF)(bounds),_stringFormat);
				}
				else if(formatCellArgs.DrawGrid)
				{
					DrawGrid(g,bounds,4);
				}

				// From here on a failure only loses the drop indicator; the finally block does not
				// repaint over the drawn cell.
				painted = true;

				//draw area indictor for drag and drop
				if(formatCellArgs.DragOverCell != null)
				{
					OrientationGrid.CellRegion dragOverRegion = formatCellArgs.DragOverCell.DragOverRegion;

					bool validDraw=true;
					int xRegion = bounds.X;
					int yRegion= bounds.Y;
					int widthRegion = bounds.Width;
					int heightRegion = bounds.Height;

					//if the mouse is hovered over the left/right/top/bottom part of the cell, 
				    //indicate this by drawing a different color for this part of the cell
					switch(dragOverRegion)
					{
						case OrientationGrid.CellRegion.Left:
							// For a 100 pixel wide cell this gives a 10 pixel strip at the left
							// edge.
							widthRegion = (int)(widthRegion * c_widthMargin);
							break;
						case OrientationGrid.CellRegion.Right:
							widthRegion = (int)(widthRegion * c_widthMargin);
							xRegion = bounds.Right - widthRegion;
							break;
						case OrientationGrid.CellRegion.Top:
							heightRegion = (int)(heightRegion * c_heightMargin);
							break;
						case OrientationGrid.CellRegion.Bottom:
							heightRegion = (int)(heightRegion * c_heightMargin);
							yRegion = bounds.Bottom - heightRegion;
							break;
						case OrientationGrid.CellRegion.Center:
							validDraw = false;
							break;
						default:
							validDraw = false;
							break;

					}
					//indeed draw it
					if(validDraw)
					{
						// The cast assumes the handler supplied a SolidBrush; any other brush type
						// throws and the indicator is skipped.
						using(SolidBrush solidBrush = new SolidBrush(DragAndDropDataGrid.Lighter(((SolidBrush)formatCellArgs.BackBrush).Color)))
						{
							g.FillRectangle(solidBrush, xRegion, yRegion, widthRegion, heightRegion);
						}
					}
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				if(!painted)
				{
					base.Paint(g, bounds, source, rowNum , backBrush, foreBrush, alignToRight);
				}
			}
		}


		//draw small lines as a grid
		protected void DrawGrid(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, int segment) {
			using(Pen pen = new Pen(Color.LightGray, 1))
			{
				int left = bounds.Left, right = bounds.Right, top = bounds.Top, bottom = bounds.Bottom;
				// Integer division, so for a 50 pixel width and 4 segments the lines fall 12
				// pixels apart and the last gap absorbs the remainder.
				int xSegment = bounds.Width / segment, ySegment = bounds.Height / segment;

				int x = left + xSegment;
				for(int i=1; i<segment; i++)
				{
					g.DrawLine(pen, x, top, x, bottom);
					x += xSegment;
				}
				int y = top + ySegment;
				for(int i=1; i<segment; i++)
				{
					g.DrawLine(pen, left, y, right, y);
					y += ySegment;
				}
			}
		}

		//paint as a public member function
		public void PaintCol(System.Drawing.Graphics g, 
			System.Drawing.Rectangle cellRect, 
			System.Windows.Forms.CurrencyManager cm, 
			int rowNum, 
			Brush bBrush, 
			Brush fBrush, 
			bool alignToRight)
		{
			Paint(g, cellRect, cm, rowNum, bBrush, fBrush, alignToRight);
		}

		/// <summary>
		/// GDI COLORREF values hold red in the low byte, so red and blue swap and alpha is dropped.
		/// 0xFF112233 becomes 0x00332211.
		/// </summary>
		public static int ARGB2BGR(int argb)
		{
			int bgr = (((((argb & 0x00FF0000 ) >> 16 ) 
				| (argb & 0x0000FF00 )) 
				| ((argb & 0x000000FF ) << 16 )) 
				& 0x00FFFFFF ); 
			return bgr;
		}

		public static void DrawRoundRect(System.Drawing.Graphics g, Brush brush, System.Drawing.Rectangle bounds)
		{
			IntPtr hDC = IntPtr.Zero;
			try
			{
				 Color c = ((SolidBrush)brush).Color;
				int color = c.ToArgb();
				int bgr = ARGB2BGR(color);
				hDC = g.GetHdc();

				//gdi version would draw the rounded rectangle
				SelectObject(hDC, GetStockObject(19)); //19 defines a DC pen
				SetDCPenColor(hDC, bgr);


				SelectObject(hDC, GetStockObject(18)); //18 defines a DC brush
				SetDCBrushColor(hDC, bgr); 
				
				// The 6 by 6 ellipse gives the corners a 3 pixel radius.
				RoundRect(hDC, bounds.Left, bounds.Top, bounds.Right, bounds.Bottom, 6, 6);
			}
			catch {
				//draw a rectangle if can not draw a round rectangle (gdi32 missing, as on Mono):
				//the graphics draws nothing while its device context is out
				if(hDC != IntPtr.Zero)
				{
					g.ReleaseHdc(hDC);
					hDC = IntPtr.Zero;
				}
				g.FillRectangle(brush, bounds);
			}
			finally 
			{
				//return a device context when it's finished
				if(hDC != IntPtr.Zero )
					g.ReleaseHdc(hDC);
			}
		}
	}

}
