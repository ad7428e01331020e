// Stand-in for Unity's navigation (UnityEngine.AI): an enabled agent walks straight to its
// destination at a fixed speed each frame, and stops within its stopping distance.
namespace UnityEngine.AI {
	public class NavMeshAgent : Behaviour {
		const float speed = 3.5f;
		public float stoppingDistance;
		Vector3? destination;

		public bool SetDestination (Vector3 target) {
			destination = target;
			return true;
		}

		internal void Move (float seconds) {
			if (!enabled || destination == null || !gameObject.activeInHierarchy) return;
			var left = Vector3.Distance (transform.position, destination.Value);
			if (left <= stoppingDistance) return;
			transform.position = Vector3.Lerp (transform.position, destination.Value, speed * seconds / left);
		}
	}
}
