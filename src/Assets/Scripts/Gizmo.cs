/*
 * Draws a wire sphere in the editor gizmo pass at the object's position, using gizmoSize as radius
 * and gizmoColor.
 */
using UnityEngine;
  
public class Gizmo : MonoBehaviour
{
    //ギズモの半径
    public float gizmoSize = 0.3f;
  
    //ギズモの色
    public Color gizmoColor = Color.yellow;
  
  
    void OnDrawGizmos()
    {
      //色を指定
      Gizmos.color = gizmoColor;
  
      //Positionを中心にワイヤーの球体を描画
      Gizmos.DrawWireSphere(transform.position, gizmoSize);
    }
}
