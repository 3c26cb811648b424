using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// Different states the documentation is in or on its way to
	/// </summary>
	public enum DocumentationInfoMode
	{
		/// <summary> The documentationInfo is part of the information looked up online and should be displayed including version selection
		/// </summary>
		Normal = 0, // this is the default if nothing was specified otherwise
		/// <summary> The documentationInfo is part of the local information and the documentation is about to be created 
		/// </summary>
		Creating = 1,
		/// <summary> The documentationInfo is part of the local information and the documentation is about to be recreated 
		/// </summary>
		Recreating = 2,
		
		/// <summary> The documentationInfo is part of the local information and the choice between versions is impossible due to actual project is newer than known versions. 
		/// </summary>
		NoDocumentation = 3,
		/// <summary> The documentationInfo is part of the local information. Display "cannot update" error 
		/// </summary>
		UpdateImpossibleNewerLibrary = 4,
		/// <summary> Problems occured creating the documentation
		/// </summary>
		CreationError = 5
	} //DocumentationInfoMode
}//namespace
