// Stand-in for the motion card library's system and board calls (CAXL, CAXDev), answering from the
// simulated card in AxlCard.
using AuroraEngine;

public static class CAXL
{
    /// <summary>
    /// Opens the library and resets every axis.
    /// </summary>
    public static uint AxlOpen(int irqNo)
    {
        AxlCard.IsOpen = true;
        AxlCard.ResetAxes();
        return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
    }

    public static uint AxlOpenNoReset(int irqNo)
    {
        AxlCard.IsOpen = true;
        return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
    }

    /// <summary>
    /// 1 when an open library was closed, else 0.
    /// </summary>
    public static int AxlClose()
    {
        if (!AxlCard.IsOpen)
            return 0;

        AxlCard.IsOpen = false;
        return 1;
    }

    public static int AxlIsOpened()
    {
        return AxlCard.IsOpen ? 1 : 0;
    }

    public static uint AxlGetBoardCount(ref int boardCount)
    {
        if (!AxlCard.IsOpen)
            return (uint)AXT_FUNC_RESULT.AXT_RT_NOT_OPEN;

        boardCount = AxlCard.BoardCount;
        return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
    }

    public static uint AxlGetBoardStatus(int boardNo)
    {
        return AxlCard.CheckBoard(boardNo);
    }

    public static uint AxlGetModuleNodeStatus(int boardNo, int nodeNo)
    {
        uint result = AxlCard.CheckBoard(boardNo);
        if (result != (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS)
            return result;
        if (nodeNo < 0 || nodeNo >= AxlCard.NodesPerBoard)
            return (uint)AXT_FUNC_RESULT.AXT_RT_INVALID_NODE_NO;
        return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
    }

    /// <summary>
    /// Fills the board count and, for each board the result can hold, its node count.
    /// </summary>
    public static uint AxlScanStartSIIIH(ref _SCAN_RESULT scanResult)
    {
        if (!AxlCard.IsOpen)
            return (uint)AXT_FUNC_RESULT.AXT_RT_NOT_OPEN;

        scanResult.lTotalBoardCount = AxlCard.BoardCount;
        scanResult.BoardInfo = new _SIIIHBoardInfo[20];
        for (int i = 0; i < AxlCard.BoardCount && i < scanResult.BoardInfo.Length; i++)
        {
            scanResult.BoardInfo[i].bIsSIIIHBoard = (int)AXT_BOOLEAN.TRUE;
            scanResult.BoardInfo[i].lNodeCount = AxlCard.NodesPerBoard;
        }
        return (uint)AXT_FUNC_RESULT.AXT_RT_SUCCESS;
    }
}

public static class CAXDev
{
    public static uint AxlSetSendBoardCommand(int boardNo, uint command, ref uint data, int length)
    {
        return AxlCard.CheckBoard(boardNo);
    }
}
