/*
 * Exception built from an ErrorMsg: the string constructors chain through ErrorType.Normal into a
 * new ErrorMsg, and a null ErrorMsg hands the base a null message.
 */
using System;

namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 携带 ErrorMsg 的异常，Message 即 ErrorMsg 的信息
    /// </summary>
    public class ErrorMsgException : Exception
    {
        public ErrorMsgException(ErrorMsg error) : base(error?.Message)
        {
        }

        public ErrorMsgException(string message) : this(ErrorType.Normal, message)
        {
        }

        public ErrorMsgException(ErrorType type, string message) : this(new ErrorMsg(type, message))
        {
        }
    }
}
