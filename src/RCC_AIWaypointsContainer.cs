using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Waypoints Container")]
public class RCC_AIWaypointsContainer : MonoBehaviour {

    public List<Transform> waypoints = new List<Transform>();

    void OnDrawGizmos() {

        for (int i = 0; i < waypoints.Count; i++) {

            if (!waypoints[i])
                continue;

            Gizmos.color = new Color(0f, 1f, 1f, .3f);
            // The 2-unit solid sphere marks the waypoint; the 20-unit wire sphere shows a radius
            // around it.
            Gizmos.DrawSphere(waypoints[i].transform.position, 2);
            Gizmos.DrawWireSphere(waypoints[i].transform.position, 20);

            // Empty slots are skipped; lines join only consecutive non-null waypoints.
            if (i < waypoints.Count - 1)
                if (waypoints[i] && waypoints[i + 1])
                    if (waypoints.Count > 0) {

                        Gizmos.color = Color.green;

                        if (i < waypoints.Count - 1)
                            Gizmos.DrawLine(waypoints[i].position, waypoints[i + 1].position);

                        // Closes the loop from the last waypoint back to the first; needs at least
                        // three waypoints, the first and last not empty.
                        if (i < waypoints.Count - 2 && waypoints[0] && waypoints[waypoints.Count - 1])
                            Gizmos.DrawLine(waypoints[waypoints.Count - 1].position, waypoints[0].position);

                    }

        }

    }

}
