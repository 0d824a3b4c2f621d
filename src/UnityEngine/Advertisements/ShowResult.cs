using System;

namespace UnityEngine.Advertisements
{
	/// <summary>
	/// Enum type used for indicating the result of a show operation
	/// </summary>

	public enum ShowResult
	{
        /// <summary>The video playback failed.</summary>
		Failed,
        /// <summary>The video was skipped by the player.</summary>
		Skipped,
        /// <summary>The video played to completion.</summary>
		Finished
	};
}
