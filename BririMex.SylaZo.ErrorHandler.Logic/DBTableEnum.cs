using System;

namespace BririMex.SylaZo.ErrorHandler.Logic
{
    /*
     * Enumerators for the Business Action, Operatro, and Fields in which filter decison can be constructed.
     * 
     * The order is part of DB filter operation to result in a corret option, once the enum value is selected. However
     * Use the Name Corresponding to the Enum for future compatibility.
     */

    public enum FieldEnum : short
    {
        ErrorType           =           0 ,
        RoutingFailureReportID = 1,
        OutboundTransportLocation  =    2 ,
        SendPortName        =           3 ,
        ReceivePortName     =           4 ,
        InboundTransportLocation  =     5 ,
        MessageType         =           6 ,
        FailureCategory     =           7 ,
        FailureCode         =           8 ,
        Description         =           9 ,
        /// <summary>
        /// MaxField is one past the last real field, so its value 10 equals the number of fields;
        /// it is not a field itself.
        /// </summary>
        MaxField            =           10,
    }
    public enum actionEnum : short
    {
        SendEmail  =    0 ,
        SendToFolder =  1 ,
        SendToCustom =  2 ,
        /// <summary>
        /// MaxAction likewise equals the count of actions, 0 to 2.
        /// </summary>
        MaxAction    =  3 ,
    }   
    public enum operationEnum : short
    {
        LessThan             =                  0 ,
        LessOrEqual          =                  1 ,
        Equal                =                  2 ,
        GreaterOrEqual       =                  3 ,
        GreaterThan          =                  4 ,
        Match    =                  5 ,
        StartsWith           =                  6 ,
        Exists               =                  7 ,
        /// <summary>
        /// MaxOperation likewise equals the count of operations, 0 to 7.
        /// </summary>
        MaxOperation         =                  8
    };
}
