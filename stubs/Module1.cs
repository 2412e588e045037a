// Stand-in for the C++ module that MarshalString calls: its std::string (std.basic_string) and
// the assignment of a C string to it (os = chars, Module1.assign), which a C# build cannot link.
namespace std
{
	// std::string: its own NUL-terminated copy of the characters in unmanaged memory
	public unsafe struct basic_string
	{
		public sbyte* chars;
	}
}

// os = chars: copies the characters, so the caller may free its buffer, and frees the old copy
public static unsafe class Module1
{
	public static void assign(std.basic_string* os, sbyte* chars)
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
