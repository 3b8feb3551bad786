namespace Lib.Engine.Script
{
	/// <summary>
	/// What a library's UpdateSuspended says of a suspended script instance.
	/// </summary>
	public enum ScriptUpdateState
	{
		/// <summary>
		/// Still suspended.
		/// </summary>
		Running,
		/// <summary>
		/// Resumes with no data.
		/// </summary>
		Resume,
		/// <summary>
		/// Resumes with the data put in serverReturnVariable.
		/// </summary>
		ResumeWithString
	}
}
