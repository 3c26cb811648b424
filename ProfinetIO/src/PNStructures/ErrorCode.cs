/*
 * Named numeric codes for PROFINET error codes, error decodes, RPC status values and NCA reject
 * statuses. The numbers themselves carry the meaning. Casting an integer to one of these types
 * gives a named member only on an exact match, and any other value stays an unnamed number.
 */
namespace PELTELOR.ElreVia.ProfinetIO.PNStructures
{
	internal enum ErrorCode
	{
		PNIO = 0x81,
		RTA_error = 0xCF,
		AlarmAck = 0xDA,
		/// <summary>
		/// From here on, values are implicit and count up from AlarmAck: 0xDA + 1 gives 0xDB here,
		/// then 0xDC to 0xDF for IODWriteRes. Inserting a member above would shift them all.
		/// </summary>
		IODConnectRes,
		IODReleaseRes,
		IOControlRes,
		IODReadRes,
		IODWriteRes
	}

	/// <summary>
	/// PNIO equals ErrorCode.PNIO at 0x81, but the two enums are separate types and need a cast to
	/// be compared.
	/// </summary>
	internal enum ErrorDecode
	{
		PNIORW = 0x80,
		PNIO = 0x81,
		ManufacturerSpecific = 0x82
	}
	
	/// <summary>
	/// Every value starts with the hex digits 0x16C9A, and each fits in the default int type. Hex
	/// letter case does not matter, so the mixed spellings are equivalent.
	/// </summary>
	internal enum RPCStatus 
	{
		access_control_info_inv = 0x16C9A04A,
		cancel_timeout = 0x16C9A030,
		comm_failure = 0x16C9A016,
		connect_closed_by_rem = 0x16C9A04C,
		connect_no_resources = 0x16C9A044,
		connect_rejected = 0x16C9A042,
		connect_timed_out = 0x16C9A041,
		connection_closed = 0x16c9a036,
		host_unreachable = 0x16C9A049,
		fault_remote_comm_failure = 0x16C9A085,
		loc_connect_aborted = 0x16C9A04B,
		network_unreachable = 0x16C9A043,
		no_memory = 0x16C9a012,
		no_more_bindings = 0x16C9A0B5,
		no_ns_permission = 0x16C9A0A8,
		no_rem_endpoint = 0x16C9A047,
		op_rng_error = 0x16C9A001,
		rem_host_crashed = 0x16C9A04D,
		rem_host_down = 0x16C9A048,
		rem_network_shutdown = 0x16C9A045,
		too_many_rem_connects = 0x16C9A046,
		unknown_if = 0x16C9A02C,
		unsupported_type = 0x16C9A02D,
		wrong_boot_time = 0x16C9A006,
		fault_object_not_found = 0x16C9a01b,
		call_cancelled = 0x16c9a031,
		fault_addr_error = 0x16c9a074,
		fault_context_mismatch = 0x16c9a075,
		fault_fp_div_by_zero = 0x16c9a076,
		fault_fp_error = 0x16c9a077,
		fault_fp_overflow = 0x16c9a078,
		fault_fp_underflow = 0x16c9a079,
		fault_ill_inst = 0x16c9a07a,
		fault_int_div_by_zero = 0x16c9a07b,
		fault_int_overflow = 0x16c9a07c,
		fault_invalid_bound = 0x16c9a07d,
		fault_invalid_tag = 0x16c9a07e,
		fault_pipe_closed = 0x16c9a07f,
		fault_pipe_comm_error = 0x16c9a080,
		fault_pipe_discipline = 0x16c9a081,
		fault_pipe_empty = 0x16c9a082,
		fault_pipe_memory = 0x16c9a083,
		fault_pipe_order = 0x16c9a084,
		fault_remote_no_memory = 0x16C9A086,
		fault_unspec = 0x16c9a087,
		fault_user_defined = 0x16c9a113,
		fault_tx_open_failed = 0x16c9a116,
		fault_codeset_conv_error = 0x16c9a16e,
		fault_no_client_stub = 0x16c9a170
	}

	/// <summary>
	/// Values fall into two groups, 0x1C00xxxx and 0x1C01xxxx, listed out of numeric order. All of
	/// them fit in int.
	/// </summary>
	internal enum RPCNCARejectStatus {		
		NCA_rpc_version_mismatch = 0x1C000008,
		NCA_unspec_reject = 0x1C000009,
		NCA_s_bad_actid = 0x1C00000A,
		NCA_who_are_you_failed = 0x1C00000B,
		NCA_manager_not_entered = 0x1C00000C,
		NCA_op_rng_error = 0x1C010002,
		NCA_unk_if = 0x1C010003,
		NCA_wrong_boot_time = 0x1C010006,
		NCA_s_you_crashed = 0x1C010009,
		NCA_proto_error = 0x1C01000B,
		NCA_out_args_too_big = 0x1C010013,
		NCA_server_too_busy = 0x1C010014,
		NCA_unsupported_type = 0x1C010017,
		NCA_unsupported_authn_level = 0x1C00001D,
		NCA_invalid_checksum = 0x1C00001F,
		NCA_invalid_crc = 0x1C000020
	}
}
