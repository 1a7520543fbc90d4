// Stand-in for Unity's navigation (UnityEngine.AI): an agent that the host's step moves straight
// toward its destination at its speed. Not Unity itself.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        internal Vector3? destination;
        public void SetDestination(Vector3 target) => destination = target;
    }
}
