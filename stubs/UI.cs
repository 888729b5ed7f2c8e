// Stand-in for Unity's UnityEngine.UI namespace, which Swipe_Controller1 names but uses nothing
// from; the namespace needs one type to exist.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
	}
}
