/*
 * Provides ActionOnDispose, which runs a stored action when disposed and so fits a using block,
 * and SuccessChain, which runs checks in order and stops at the first false.
 */
using System;

namespace LandaRa.Utility
{
    public class ActionOnDispose : IDisposable
    {
        private Action action;
        public ActionOnDispose(Action action) { this.action = action; }
        public void Dispose()
        {
            // The action runs again on every Dispose call.
            action();
        }

        public static ActionOnDispose Create(Action action)
        {
            return new ActionOnDispose(action);
        }
    }

   public class SuccessChain
   {
      public static bool BreakOnFirst(params Func<bool>[] predicates)
      {
         foreach(var predicate in predicates)
         {
            // Later predicates are not run; an empty list returns true.
            if (!predicate()) return false;
         }
         return true;
      }
   }
}
