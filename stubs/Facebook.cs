// Stand-in for the Facebook SDK: HighScoresBestSenders imports its namespace and uses nothing of it.
namespace Facebook.Unity
{
}
