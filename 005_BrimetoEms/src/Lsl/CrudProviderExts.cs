using System;
using System.Collections.Generic;
using Brimeto.Ems.Bsi.Data;
using Brimeto.Ems.Cross;
using Brimeto.Ems.Definition;

namespace Brimeto.Ems.Lsl
{
    /// <summary>
    /// Turns provider results and exceptions into ReturnCode values. Exceptions are logged under
    /// "SQL" and never rethrown.
    /// </summary>
    [Code(Developers.Peter)]
    static class CrudProviderExts
    {
        public static ReturnCode LogicUpdate<T>(this ICrudProvider crud, T obj) where T : class
        {
            try
            {
                if (crud.Update(obj) != Constants.DBUpdateFailed)
                    return ReturnCode.Ok_Updated;
                else
                    return ReturnCode.Error_OperationFailed;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicUpdate of Crud",e);
                // Update exceptions come back as NotFound, while a failed result comes back as
                // OperationFailed.
                return ReturnCode.Error_NotFound;
            }
        }

        public static ReturnCode LogicUpdate<T>(this ICrudProvider crud, IEnumerable<T> obj) where T : class
        {
            try
            {
                if (crud.Update(obj) != Constants.DBUpdateFailed)
                    return ReturnCode.Ok_Updated;
                else
                    return ReturnCode.Error_OperationFailed;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicUpdate of Crud",e);
                return ReturnCode.Error_NotFound;
            }
        }

        public static ReturnCode LogicDelete<T>(this ICrudProvider crud, object key) where T : class
        {
            try
            {
                if (crud.Delete<T>(key) != Constants.DBDeleteFailed)
                    return ReturnCode.Ok_Accepted;
                else
                    return ReturnCode.Error_NotFound;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicDelete of Crud",e);
                return ReturnCode.Error_Internal;
            }
        }
        public static ReturnCode LogicTryGet<T>(this ICrudProvider crud, object key, out T value) where T : class
        {
            try
            {
                var v = crud.Read<T>(key);
                if (v == null)
                {
                    value = null;
                    return ReturnCode.Error_NotFound;
                }

                value = v;
                return ReturnCode.Ok;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicTryGet of Crud",e);
                value = null;
                return ReturnCode.Error_Internal;
            }
        }

        public static ReturnCode LogicCreate<T>(this ICrudProvider crud, T obj) where T : class
        {
            try
            {
                if (crud.Create(obj,false) != Constants.DBCreateFailed)
                    return ReturnCode.Ok_Created;
                else // create failed
                    return ReturnCode.Error_OperationFailed;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicCreate of Crud",e);
                // Create exceptions come back as Conflict, such as a key already present.
                return ReturnCode.Error_Conflict;
            }
        }

        public static ReturnCode LogicCreate<T>(this ICrudProvider crud, IEnumerable<T> obj) where T : class
        {
            try
            {
                if (crud.Create(obj, false) != Constants.DBCreateFailed)
                    return ReturnCode.Ok_Created;
                else // create failed
                    return ReturnCode.Error_OperationFailed;
            }
            catch (Exception e)
            {
                Log.Logger("SQL").ErrorException("Error in LogicCreate of Crud",e);
                return ReturnCode.Error_Conflict;
            }
        }
    }
}
