// Stand-in for the A* Pathfinding Project's RVOController (local avoidance), with the game's ground fields `gravity` and `distanceSol`.
using UnityEngine;

namespace Pathfinding.RVO
{
    public class RVOController : MonoBehaviour
    {
        /// <summary>A locked agent is not moved: the AIPath on its object holds still.</summary>
        public bool locked;
        /// <summary>Whether the agent is pulled down onto the ground under it.</summary>
        public bool gravity;
        /// <summary>
        /// Distance from the agent down to the ground under it. The stand-in has no level geometry, so the agent always
        /// stands on its ground: 0, and gravity has nothing to pull it into.
        /// </summary>
        public float distanceSol;
    }
}
