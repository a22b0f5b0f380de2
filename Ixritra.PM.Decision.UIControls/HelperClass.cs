using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Data;
using Ixritra.PM.MemberSelection;
using System.Text.RegularExpressions;

namespace Ixritra.PM.Decision.UIControls
{
    /// <summary>
    /// This is a helper class. Which provide one intereface for grab screen(include desktop) shot or 
    /// create a screen image whit special size, content and color.
    /// </summary>
    public sealed partial class ScreenImage
    {
        #region Local Private

        #region Variables

        /// <summary>
        /// Raster-operation code that copies the source rectangle directly to the destination.
        /// </summary>
        static int c_srccopy = 0x00CC0020;

        #endregion

        #endregion

        #region Api Functions

        /// <summary>
        /// Performs a bit-block transfer of the color data corresponding to a 
        /// rectangle of pixels from the specified source device context into 
        /// a destination device context.
        /// </summary>
        /// <param name="handlerToDestinationDeviceContext">Handler to
        /// destination device context.</param>
        /// <param name="x">X-coordinate of destination rectangle's upper-left
        /// corner.</param>
        /// <param name="y">Y-coordinate of destination rectangle's upper-left
        /// corner.</param>
        /// <param name="nWidth">Width of destination rectangle.</param>
        /// <param name="nHeight">Height of destination rectangle.</param>
        /// <param name="handlerToSourceDeviceContext">Handler to source 
        /// device context.</param>
        /// <param name="xSrc">Leftmost pixel of source rectangle.</param>
        /// <param name="ySrc">Topmost pixel of source rectangle.</param>
        /// <param name="opCode">A raster-operation code.</param>
        /// <returns>True if successful else returns false</returns>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        static extern bool BitBlt(
                IntPtr handlerToDestinationDeviceContext,
                int x,
                int y,
                int nWidth,
                int nHeight,
                IntPtr handlerToSourceDeviceContext,
                int xSrc,
                int ySrc,
                int opCode );

        /// <summary>
        /// Retrieves the device context (DC) for the entire window, 
        /// including title bar, menus, and scroll bars.
        /// </summary>
        /// <param name="windowHandle">Handler to window whose device 
        /// context is to be retrieved.If this value is NULL, 
        /// GetWindowDC retrieves the device context for the entire 
        /// screen.</param>
        /// <returns>If the function succeeds, the return value is the 
        /// handle to a device context for the specified window. If the 
        /// function fails, the return value is NULL, indicating an error 
        /// or an invalid hWnd parameter. </returns>
        [DllImport("user32.dll", EntryPoint ="GetWindowDC")]
        static extern IntPtr GetWindowDC( IntPtr windowHandle );

        /// <summary>
        /// The ReleaseDC function releases a device context (DC), 
        /// freeing it for use by other applications. The effect of the
        /// ReleaseDC function depends on the device context type.
        /// </summary>
        /// <param name="windowHandle">Handle to the window whose device
        /// context is to be released.</param>
        /// <param name="dc">Handle to the device context to be released.</param>
        /// <returns>The return value indicates whether the device context
        /// is released. If the device context is released, the return value is
        /// 1.If the device context is not released, the return value is zero.</returns>
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        static extern int ReleaseDC( IntPtr windowHandle, IntPtr dc );

        #endregion

        #region Constructor


        #endregion

        #region Methods

        #region Public Function

        /// <summary>
        /// Static function : Grab the screen shot image from specified window.
        /// </summary>
        /// <param name="windowHandle">Handle to window,from this windowShot will started to grab.</param>
        /// <param name="location">Relative location form the specified window.</param>
        /// <param name="size">Size of screen image.</param>
        /// <returns>Image of screen shot.</returns>
        static public Image GetScreenshot( IntPtr windowHandle, Point location, Size size )
        {
            Bitmap bitmapImage = new Bitmap( size.Width, size.Height );
            using ( Graphics graphics = Graphics.FromImage( bitmapImage ) )
            {
                IntPtr memoryDeviceContext = graphics.GetHdc( );
                IntPtr screenDeviceContext = ScreenImage.GetWindowDC( windowHandle );

                ScreenImage.BitBlt( memoryDeviceContext, 0, 0, size.Width, size.Height, screenDeviceContext, location.X, location.Y, c_srccopy );

                ScreenImage.ReleaseDC( windowHandle, screenDeviceContext );
                graphics.ReleaseHdc( memoryDeviceContext );
            }

            return bitmapImage;
        }

        static public Image GetTransparentImage( Size size, string content, Font font, Color backColor, Color foreColor )
        {
            Bitmap image = new Bitmap( size.Width, size.Height );

            using ( Graphics graphics = Graphics.FromImage( image ) )
            {
                using ( SolidBrush backBrush = new SolidBrush( backColor ) )
                {
                    graphics.FillRectangle( backBrush, 0, 0, size.Width, size.Height );

                    StringFormat format = new StringFormat( );
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    SolidBrush foreBrush = new SolidBrush( foreColor );

                    graphics.DrawString( content, font, foreBrush, new Rectangle( 0, 0, size.Width, size.Height ), format );

                    foreBrush.Dispose( );
                }
            }

            image.MakeTransparent( );

            return image;
        }

        #endregion

        #endregion 
    }

    /// <summary>
    /// Implements the IMemselSearch interface to provide find capabilities for the VDC.
    /// </summary>
    public class MemselSearchEngine : IMemselSearch
    {
        DWServerWrapper _dwServerWrapper;

        /// <summary>
        /// Constructor for MemselSearchEngine object.
        /// </summary>
        /// <param name="dwServerWrapper"><see cref="DWServerWrapper"/> to be used to perform dataset retrieval.</param>
        public MemselSearchEngine(DWServerWrapper dwServerWrapper)
        {
            _dwServerWrapper = dwServerWrapper;
        }

        #region IMemselSearch Members

        /// <summary>
        /// Returns true if the "Find In Names" search can be performed 
        /// on the service provided.
        /// </summary>
        public bool FindInNamesSupported { get { return true; } }

        /// <summary>
        /// Returns true if the "Find In Description" search can be performed 
        /// on the service provided.
        /// </summary>
        public bool FindInDescriptionsSupported { get { return true; } }

        /// <summary>
        /// Returns true if the "Find In Attributes" search can be performed 
        /// on the service provided.
        /// </summary>
        public bool FindInAttributesSupported { get { return true; } }

        /// <summary>
        /// Returns the result of the search which is a data table.
        /// </summary>
        /// <param name="currentDimensionName">Name of dimension selected in the Member Selection Control.</param>
        /// <param name="currentHierarchyName">Name of hierarchy selected in the Member Selection Control.</param>
        /// <param name="currentMembers">Data table object bound to the list view of the Member Selection Control. Not to be used by the VDC.</param>
        /// <param name="findOptions">The options for the find which were established in the Member Selection Control.</param>
        /// <returns>DataTable object with the find result.</returns>
        public DataTable Find(string currentDimensionName, string currentHierarchyName, DataTable currentMembers, FindOptions findOptions)
        {
            DataTable findResults = GetEmptyFindResultsTable();
            string findString = findOptions.FindString;
            string src = null;
            string caseString = null;

            if (string.IsNullOrEmpty(findString))
            {
                return findResults;
            }

            if ((findOptions.FindIn == FindInOption.Attributes) && (string.IsNullOrEmpty(findOptions.AttributeName)))
            {
                return findResults;
            }

            caseString = (findOptions.CaseSensitive) ? "@@" : "@";

            findOptions.FindType = FindTypeOption.NamesWildCard;
            if (findString.IndexOf('*') != 0)
            {
                findString = "*" + findString;
            }

            if (findString.LastIndexOf('*') != (findString.Length - 1))
            {
                findString += "*";
            }

            findString = GetRegexPatternFor(findString);

            DataSet rSet = null;
            DataTable resultSet = null;

            switch (findOptions.FindIn)
            {
                case FindInOption.Names:
                    src = string.Format("SELECT UniqueName, Text, Parent FROM Members WHERE Dimension=[[ {0} ]] AND Hierarchy=[[ {1} ]] AND Name{2}[[ {3} ]]",
                        currentDimensionName, currentHierarchyName, caseString, findString);
                    rSet = _dwServerWrapper.GetDataset(src);
                    if (rSet != null)
                    {
                        resultSet = rSet.Tables[0];
                    }
                    break;

                case FindInOption.Descriptions:
                default:
                    src = string.Format("SELECT UniqueName, Text, Parent FROM Members WHERE Dimension=[[ {0} ]] AND Hierarchy=[[ {1} ]] AND Description{2}[[ {3} ]]",
                        currentDimensionName, currentHierarchyName, caseString, findString);
                    rSet = _dwServerWrapper.GetDataset(src);
                    if (rSet != null)
                    {
                        resultSet = rSet.Tables[0];
                    }
                    break;

                case FindInOption.Attributes:
                    src = string.Format("SELECT AttributeName, AttributeValue, UniqueName, Text, Parent FROM Attributes, [[ {0} ]].Descendants WHERE AttributeName = [[ {1}]] AND AttributeValue{2}[[ {3} ]]",
                        currentHierarchyName, findOptions.AttributeName, caseString, findString);
                    rSet = _dwServerWrapper.GetDataset(src);
                    if (rSet == null)
                    {
                        break;
                    }
                    DataTable resultSetTmp = rSet.Tables[0];
                    string currUniqueName = string.Empty;
                    DataRow[] resultSetRows = resultSetTmp.Select("", "UniqueName");
                    foreach (DataRow row in resultSetRows)
                    {
                        if (currUniqueName == (string)row["UNIQUENAME"])
                        {
                            row.Delete();
                        }
                        else
                        {
                            currUniqueName = (string)row["UNIQUENAME"];
                        }
                    }
                    resultSetTmp.AcceptChanges();
                    resultSet = resultSetTmp;
                    break;
            }

            if (resultSet != null)
            {
                foreach (DataRow row in resultSet.Rows)
                {
                    DataRow findResultsRow = findResults.NewRow();
                    findResultsRow.BeginEdit();
                    findResultsRow["MEMBER_UNIQUE_NAME"] = row["UniqueName"];
                    findResultsRow["MEMBER_CAPTION"] = row["Text"];
                    findResultsRow["ANCESTOR_NAMES"] = row["Parent"];
                    findResultsRow.EndEdit();
                    findResults.Rows.Add(findResultsRow);
                }
            }

            return findResults;
        }

        /// <summary>
        /// Retrieves list of attributes for a selected dimension.
        /// </summary>
        /// <param name="currentDimensionName">Dimension name.</param>
        /// <returns>List of all attributes for the dimension.</returns>
        public List<string> GetAttributes(string currentDimensionName)
        {
            List<string> attributes = new List<string>();

            string src = string.Format("SELECT AttributeName FROM Attributes, [[ {0} ]].Descendants", currentDimensionName);
            DataSet rSet = _dwServerWrapper.GetDataset(src);

            if (rSet != null)
            {
                DataView dv = rSet.Tables[0].DefaultView;
                dv.Sort = "AttributeName";

                string strAttribute;

                foreach (DataRowView rowView in dv)
                {
                    strAttribute = rowView["AttributeName"].ToString();

                    if (!attributes.Contains(strAttribute))
                    {
                        attributes.Add(strAttribute);
                    }
                }
            }

            return attributes;
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Returns a datatable object used to store search results.
        /// </summary>
        /// <returns>The search result datatable object.</returns>
        private DataTable GetEmptyFindResultsTable()
        {
            DataTable findResults = new DataTable();
            findResults.Columns.Add("MEMBER_UNIQUE_NAME", Type.GetType("System.String"));
            findResults.Columns.Add("MEMBER_CAPTION", Type.GetType("System.String"));
            findResults.Columns.Add("ATTRIBUTE_NAME", Type.GetType("System.String"));
            findResults.Columns.Add("ATTRIBUTE_VALUE", Type.GetType("System.String"));
            findResults.Columns.Add("ANCESTOR_NAMES", Type.GetType("System.String"));

            return findResults;
        }

        /// <summary>
        /// Returns a regular expression corresponding to the find string.
        /// </summary>
        /// <param name="compareString">Find string for which a regular
        /// expression needs to be formed.</param>
        /// <returns>The regular expression.</returns>
        private string GetRegexPatternFor(string compareString)
        {
            string regexPattern = Regex.Escape(compareString);

            regexPattern = regexPattern.Replace("]", @"\]");

            regexPattern = regexPattern.Replace(@"\[\*\]", "[\\*]");

            if (regexPattern.StartsWith(@"\*", StringComparison.Ordinal))
            {
                regexPattern = @".*" + regexPattern.Substring(2);
            }
            else
            {
                regexPattern = "^" + regexPattern;
            }

            if (regexPattern.EndsWith(@"\*", StringComparison.Ordinal))
            {
                regexPattern = regexPattern.Substring(0, regexPattern.Length - 2) +
                    @".*";
            }
            else
            {
                regexPattern += "$";
            }

            int currPos = regexPattern.IndexOf(@"\*");
            while (currPos > 0)
            {
                if ((regexPattern[currPos - 1] != '[') || (regexPattern[currPos + 2] != ']'))
                {
                    regexPattern = regexPattern.Remove(currPos, 2).Insert(currPos, ".*");
                }

                currPos = regexPattern.IndexOf(@"\*", currPos + 1);
            }

            return regexPattern;
        }

        #endregion
    }
}
