/*
 * Names seven alignments in HWRcomponent: None, four corners, middle top and bottom.
 */
using UnityEngine;

namespace HWRcomponent
{
    public enum Alignment
    {
        None,
        LeftTop,
        RightTop,
        LeftBot,
        RightBot,
        MiddleTop,
        MiddleBot
    };
}
