// Stand-in for the A* Pathfinding Project's AIPath: moves its object towards its target in a straight line (no graph) at `speed` units per second, turning towards it.
using UnityEngine;
using Pathfinding.RVO;

namespace Pathfinding
{
    public class AIPath : MonoBehaviour
    {
        /// <summary>Units per second.</summary>
        public float speed = 3f;
        /// <summary>How fast the object turns to face where it goes (share of the turn done per second).</summary>
        public float turningSpeed = 5f;
        /// <summary>Where to go; null: stays where it is.</summary>
        public Transform target;
        /// <summary>When false the object stays put (the target is still watched for TargetReached).</summary>
        public bool canMove = true;
        /// <summary>The target is reached within this distance.</summary>
        public float endReachedDistance = 0.2f;

        bool targetReached;

        /// <summary>True when the object is within endReachedDistance of its target.</summary>
        public bool TargetReached { get { return targetReached; } }

        void Update()
        {
            if (target == null) { targetReached = false; return; }
            Vector3 toTarget = target.position - transform.position;
            float distance = toTarget.magnitude;
            if (distance <= endReachedDistance) { targetReached = true; return; }
            targetReached = false;
            if (!canMove || Locked()) return;

            float step = speed * Time.deltaTime;
            transform.position += step >= distance ? toTarget : toTarget * (step / distance);

            Vector3 flat = new Vector3(toTarget.x, 0f, toTarget.z);
            if (flat.sqrMagnitude > 1e-6f)
                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(flat), turningSpeed * Time.deltaTime);

            targetReached = Vector3.Distance(target.position, transform.position) <= endReachedDistance;
        }

        // The local avoidance controller on the same object moves it; a locked one holds it in place.
        bool Locked()
        {
            foreach (RVOController rvo in GetComponents<RVOController>())
                if (rvo.enabled && rvo.locked) return true;
            return false;
        }
    }
}
