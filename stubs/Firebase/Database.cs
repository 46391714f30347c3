// Stand-in for the Firebase Realtime Database SDK: the game only names the namespace.
namespace Firebase.Database;

// An empty namespace puts nothing into the assembly, so `using Firebase.Database;` would not
// compile in a project that references this one; one type (internal is enough) makes it exist.
internal static class Database
{
}
