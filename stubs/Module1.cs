// Stand-in for the C++ module that MarshalString calls: its std::string (std.av) and the
// assignment of a C string to it (os = chars, Module1.bzn), which a C# build cannot link.
namespace std
{
	// std::string: its own NUL-terminated copy of the characters in unmanaged memory
	public unsafe struct av
	{
		public sbyte* chars;
	}
}

// os = chars: copies the characters, so the caller may free its buffer, and frees the old copy
public static unsafe class Module1
{
	public static void bzn(std.av* os, sbyte* chars)
	{
		int length=0;
		while (chars[length]!=0)
		{
			length++;
		}
		sbyte* copy=(sbyte*)System.Runtime.InteropServices.Marshal.AllocHGlobal(length+1).ToPointer();
		for (int i=0; i<=length; i++)
		{
			copy[i]=chars[i];
		}
		if (os->chars!=null)
		{
			System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(os->chars));
		}
		os->chars=copy;
	}
}
