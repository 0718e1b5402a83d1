/* Stand-in for the Windows memory calls that FreeMmr makes (kernel32 SetSystemFileCacheSize
 * and SetProcessWorkingSetSize, psapi EmptyWorkingSet). Windows' memory manager is not on
 * these machines, so each call only reports success and trims nothing. The build compiles
 * it to libwinmem.so beside the exe; FreeMmr.exe.config maps both DLLs to it under Mono. */

int SetSystemFileCacheSize(long long MinimumFileCacheSize, long long MaximumFileCacheSize, int Flags)
{
	return 1;
}

int SetProcessWorkingSetSize(void *procHandle, int min, int max)
{
	return 1;
}

long long EmptyWorkingSet(long long hProcess)
{
	return 1;
}
