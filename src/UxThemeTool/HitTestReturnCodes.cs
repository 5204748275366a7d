/*
 * Several names share a value: htLEFT and htSIZEFIRST are 10, htBOTTOMRIGHT and htSIZELAST are 17,
 * 9, 8 and 4 each carry two names. ToString on such a value may give either name.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace UxThemeTool;

public enum HitTestReturnCodes
{
    htHELP = 21,
    htCLOSE = 20,
    htOBJECT = 19,
    htSIZELAST = 17,
    htSIZEFIRST = 10,
    htZOOM = 9,
    htREDUCE = 8,
    htBORDER = 18,
    htBOTTOMRIGHT = 17,
    htBOTTOMLEFT = 16,
    htBOTTOM = 15,
    htTOPRIGHT = 14,
    htTOPLEFT = 13,
    htTOP = 12,
    htRIGHT = 11,
    htLEFT = 10,
    htMAXBUTTON = 9,
    htMINBUTTON = 8,
    htVSCROLL = 7,
    htHSCROLL = 6,
    htMENU = 5,
    htSIZE = 4,
    htGROWBOX = 4,
    htSYSMENU = 3,
    htCAPTION = 2,
    htCLIENT = 1,
    htNOWHERE = 0,
    htTRANSPARENT = -1,
    htERROR = -2
}
