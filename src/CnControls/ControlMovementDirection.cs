/*
 * Flag set of movement axes; Both ORs Horizontal (1) and Vertical (2) into 3.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace CnControls
{
    [Flags]
    public enum ControlMovementDirection
    {
        Horizontal = 1 << 0,
        Vertical = 1 << 1,
        Both = Horizontal | Vertical
    }
}
