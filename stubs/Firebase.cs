// Stand-in for the Firebase SDK (not on NuGet): the scripts only name it.
namespace Firebase.Database;
