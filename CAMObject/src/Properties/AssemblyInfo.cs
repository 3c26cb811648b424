using System.Runtime.CompilerServices;

// The OEM cam object (052) checks its parent and its name as the cam object does.
[assembly: InternalsVisibleTo("Lorvolin.GMProgrammer.GMCAMObject")]
