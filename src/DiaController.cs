/*
 * Forwards animation-end calls to whatever handlers are assigned to xocXong and moXong.
 */
using UnityEngine;

public class DiaController : MonoBehaviour
{
    public delegate void XocXong();
    public XocXong xocXong;

    public delegate void MoXong();
    public MoXong moXong;

    public void funcXocXong()
    {
        xocXong();
    }

    public void funcMoXong()
    {
        moXong();
    }
}
