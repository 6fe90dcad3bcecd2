using UnityEngine;


namespace EasyMobile
{
	/// <summary>
	/// 
	/// Giphy parameters used for upload.
	/// 
	/// Note:
	///  - localImagePath: image file.
	///  - sourceImageUrl: only available for Premium API users and GIF sources only.
	///  - tags: tags separated by comma(s).
	///  - sourcePostUrl: url of the post where the image was shared.
	///  - isHidden: hide the upload from appearing on users feed.
	/// </summary>
	public struct GiphyUploadParams
	{
		#pragma warning disable 01591
		/// <summary>
		/// Per the note above, localImagePath and sourceImageUrl are two separate image sources.
		/// </summary>
		public string localImagePath;
		public string sourceImageUrl;
		/// <summary>
		/// Several tags go in one string, separated by commas.
		/// </summary>
		public string tags;
		public string sourcePostUrl;
		public bool isHidden;
	}
}
