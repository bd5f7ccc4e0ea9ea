/*
 * Declares a contract for sending text messages and reporting caught exceptions.
 */
namespace LandaRa
{
   using System;

   public interface IMessageGenerator
   {
      void SendMessage(string message);
      void SendExceptionMessage(Exception ex);
   }
}
