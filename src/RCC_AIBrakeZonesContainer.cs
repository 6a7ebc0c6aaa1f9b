/*
 * Draws each listed brake zone in the scene view as a translucent red box, sized from the zone's
 * BoxCollider.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour {

    public List<Transform> brakeZones = new List<Transform>();

    void OnDrawGizmos() {

        for (int i = 0; i < brakeZones.Count; i++) {

            // With this matrix, the cube drawn at the origin takes the zone's position, rotation
            // and scale.
            Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
            Gizmos.color = new Color(1f, 0f, 0f, 0.25f);

            Vector3 size = brakeZones[i].GetComponent<BoxCollider>().size;
            Gizmos.DrawCube(Vector3.zero, size);

        }

    }

}
