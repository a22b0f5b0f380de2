using System;
using System.Drawing;
using System.Net;
using System.IO;

namespace Ixritra.PM.Web
{
	public class URL
	{
		/// <summary>
		/// Given a URL, return the Image that URL points to.
		/// </summary>
		/// <param name="sURL">URL the image is located at.</param>
		/// <param name="credentials"><see cref="ICredentials"/> used to authenticate the user requesting the image.</param>
		/// <returns>An image found at the given URL.</returns>
		public static Image GetImage(string sURL, ICredentials credentials)
		{
			Image img = null;

			// A null or empty address returns null without sending any request.
			if (sURL != null  &&  sURL.Length > 0)
			{
				WebResponse imgResponse = null;
				Stream imgStream = null;

				// Every exception is caught, so callers get null instead of an exception and must
				// check for it.
				try
				{
					WebRequest objRequest = WebRequest.Create(sURL);
					objRequest.Credentials = credentials;
					
					imgResponse = objRequest.GetResponse();
					imgStream = imgResponse.GetResponseStream();

					// The image reads its stream for as long as it lives, so it gets a copy that
					// stays open when the response is closed.
					MemoryStream imgData = new MemoryStream();
					imgStream.CopyTo(imgData);
					img = Image.FromStream(imgData);
				}
				catch (WebException ex)
				{
					string.Format("Web exception while trying to retrieve image [{0}].  Status=[{1}], Msg=[{2}]", sURL, ex.Status.ToString(), ex.ToString());
					img = null;
				}
				catch (Exception ex)
				{
					string.Format("Exception loading image [{0}].  Msg={1} ", sURL, ex.ToString());
					img = null;
				}
				finally
				{
                    // The stream is closed before the response it came from; either may still be
                    // null if the request failed early.
                    if (imgStream != null)
                    {
                    	imgStream.Close();
                    }
                    if (imgResponse != null)
                    {
                    	imgResponse.Close();
                    }
				}
			}

			return img;
		}
	}
}
