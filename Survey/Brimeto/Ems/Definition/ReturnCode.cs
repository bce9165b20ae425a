/*
 * Result codes for operations, numbered in ranges: 0 carries no information, 2xx means success,
 * and 4xx and 5xx mean errors, with a Description text on each primary member. The members after
 * them are aliases that share a primary value. Code that switches on or compares values therefore
 * treats names like Failure, ExecutionFailed and Error_OperationFailed alike.
 */
using Brimeto.Ems.Cross;

namespace Brimeto.Ems.Definition
{
	/// <summary>
	/// Because aliases share values, turning a value back into its name gives one of the names that
	/// share it, with no promise which one; the aliases carry no Description of their own.
	/// </summary>
	public enum ReturnCode : int
	{
		[Description("No information.")]
		None = 0,
		[Description("The operation is done.")]
		Ok = 200,
		[Description("The Create operation is successfully done.")]
		Ok_Created = 201,
		[Description("The Update operation is successfully done.")]
		Ok_Updated = 202,
		[Description("The Update/Delete/Reset operations are successfully done.")]
		Ok_Accepted = 203,
		[Description("The operation had bad syntax or parameters.")]
		Error_BadRequest = 400,
		[Description("The operation is not authorized.")]
		Error_Unauthorized = 401,
		[Description("The operation resource or data is not found.")]
		Error_NotFound = 404,
		[Description("The operation is conflict with already existed data.")]
		Error_Conflict = 409,
		[Description("Error occurred in internal when implement this operation.")]
		Error_Internal = 500,
		[Description("The operation failed for unknown reasons.")]
		Error_OperationFailed = 501,
		[Description("The operation failed due to timeout.")]
		Error_Timeout = 511,
		[Description("The operation failed because of connection failed.")]
		Error_ConnectFail = 512,
		[Description("The operation target is not connected.")]
		Error_NotConnected = 513,
		[Description("The parameter used in operation is not correct.")]
		Error_Parameter = 514,
		[Description("The operation is not supported.")]
		Error_NotSupportedOperation = 515,
		[Description("The operation has already been done before.")]
		Error_DuplicateOperation = 516,
		[Description("The operation target or pre-condition is not ready.")]
		Error_NotReady = 517,
		[Description("The operation is cancelled.")]
		Error_Cancelled = 518,
		[Description("The operation data is not valid")]
		Error_InvalidData = 519,

		/// <summary>
		/// The names the drivers and services use for the same outcomes.
		/// </summary>
		OK = Ok,
		Success = Ok,
		SuccessSync = Ok,
		/// <summary>
		/// Pending shares 203 with Ok_Accepted, so it counts as a success code, not an error.
		/// </summary>
		Pending = Ok_Accepted,
		Failure = Error_OperationFailed,
		OperationFailed = Error_OperationFailed,
		ExecutionFailed = Error_OperationFailed,
		InvalidOperation = Error_OperationFailed,
		ExportError = Error_OperationFailed,
		Exception = Error_Internal,
		InvalidParameter = Error_Parameter,
		InvalidParameters = Error_Parameter,
		InvalidValue = Error_Parameter,
		INVALID_PARAMETER_VALUE = Error_Parameter,
		NotConnected = Error_NotConnected,
		NotSupported = Error_NotSupportedOperation,
		AlreadyDone = Error_DuplicateOperation,
		AlreadyActive = Error_DuplicateOperation,
		/// <summary>
		/// Configuration and service-start problems all share 517 with Error_NotReady.
		/// </summary>
		InvalidConfiguration = Error_NotReady,
		ServiceNotStarted = Error_NotReady,
		ServiceMethodNotFinished = Error_NotReady,
	}
}
