// Stand-in for Unity's UnityEngine.UI and UnityEngine.SceneManagement: the game only names them in
// using lines, so each holds one empty type to exist.
namespace UnityEngine.UI
{
    class Marker { }
}

namespace UnityEngine.SceneManagement
{
    class Marker { }
}
