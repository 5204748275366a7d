/*
 * Edge styles are sums of border bits. edge_RAISED (5) is 1+4, edge_SUNKEN (10) is 2+8,
 * edge_ETCHED (6) is 2+4, and edge_BUMP (9) is 1+8.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum EdgeFlags
{
    edge_SUNKEN = 0xA,
    edge_RAISED = 5,
    edge_ETCHED = 6,
    edge_BUMP = 9,
    bdr_SUNKENOUTER = 2,
    bdr_RAISEDOUTER = 1,
    bdr_SUNKENINNER = 8,
    bdr_RAISEDINNER = 4
}
