/*
 * Holds the shared numeric vocabulary for NIrtd data and a matching exception type. NIrtdException
 * carries a message plus a numeric result code. NIrtdConst groups uint codes: three recovery event
 * codes, table tag IDs for interval and moving-window data, field IDs for each table kind, and a
 * nested enum of agent states. In that enum, each value is a bitwise OR of independent bit fields.
 * Nothing here holds state or runs logic, so callers just compare received numbers against these
 * members.
 */
using System;
namespace Nirtdx
{
	/// <summary>
	/// Exception raised with a text message and the numeric result code that went with the failure,
	/// so a catch block can branch on the code instead of parsing the message.
	/// </summary>
	public class NIrtdException : System.Exception
	{
		/// <summary>
		/// The message goes to the base Exception; the uint code is stored in HResult. In the
		/// default unchecked context, codes at or above 0x80000000 keep their bits but read back as
		/// negative, for example 4294967295 becomes -1. Callers comparing ex.HResult against a uint
		/// constant must therefore cast back to uint first.
		/// </summary>
		public NIrtdException(string message, uint result) : base(message)
		{
			// HResult is the standard Exception property, so anything that already inspects
			// HResult on other exceptions sees this code without knowing this type.
			HResult = (int)result;
		}
	}

	#region Nirtd's constant

	/// <summary>
	/// Every member is a const, so the compiler copies each value into the code that uses it. After
	/// changing any number here, recompile every assembly that references this class, or it keeps
	/// the old value.
	/// </summary>
	public class NIrtdConst {
		/// <summary>
		/// The three recovery codes are consecutive, 60046 to 60048, and sit far above the tag and
		/// field ranges below. A value can therefore be told apart as a recovery event by range
		/// alone.
		/// </summary>
		public const uint NIrtd_eSTART_RECOVERY = 60046;
		public const uint NIrtd_eOK_RECOVERY    = 60047;
		public const uint NIrtd_eBAD_RECOVERY   = 60048;

		//
		// Tag ID
		//
		public const uint NIrtd_INTRVL_APPL     = 100; 
		/// <summary>
		/// Interval tags run 100 to 105 in the order APPL, SKLST, AGENT, NODAL, IVR, ROUTE.
		/// </summary>
		public const uint NIrtd_INTRVL_SKLST    = 101; 
		public const uint NIrtd_INTRVL_AGENT    = 102; 
		public const uint NIrtd_INTRVL_NODAL    = 103; 
		public const uint NIrtd_INTRVL_IVR      = 104;
		public const uint NIrtd_INTRVL_ROUTE    = 105;

		/// <summary>
		/// Moving-window tags repeat the same kind order at 106 to 111. The moving-window tag for a
		/// kind is therefore its interval tag plus 6, for example agent 102 + 6 = 108.
		/// </summary>
		public const uint NIrtd_MWIND_APPL      = 106; 
		public const uint NIrtd_MWIND_SKLST     = 107; 
		public const uint NIrtd_MWIND_AGENT     = 108; 
		public const uint NIrtd_MWIND_NODAL     = 109; 
		public const uint NIrtd_MWIND_IVR       = 110;
		public const uint NIrtd_MWIND_ROUTE     = 111;

		// common
		public const uint NIrtd_EQ              = 120; 
		//----------------------------------------------------------
		// APPL
		public const uint NIrtd_APPL_APPL_ID                = 130;//AID
		/// <summary>
		/// Application field IDs occupy 130 to 149, with one exception declared further down. The
		/// trailing short codes in these comments are the only per-field labels given here.
		/// </summary>
		public const uint NIrtd_APPL_CALLS_ABAN             = 131;//AAB
		public const uint NIrtd_APPL_CALLS_ABAN_AFT_THRESHOLD = 132;//AABT
		public const uint NIrtd_APPL_CALLS_ABAN_DELAY       = 133;//AABD
		public const uint NIrtd_APPL_CALLS_ANS              = 134;//AAC
		public const uint NIrtd_APPL_CALLS_ANS_AFT_THRESHOLD = 135;//AACT
		public const uint NIrtd_APPL_CALLS_ANS_DELAY        = 136;//AACD
		public const uint NIrtd_APPL_CALLS_WAITING          = 137;//AAW
		public const uint NIrtd_APPL_MAX_WAITING_TIME       = 138;//AAWM
		public const uint NIrtd_APPL_WAITING_TIME           = 139;//AAWT
		public const uint NIrtd_APPL_CALLS_ANS_DELAY_AT_SKILLSET = 140;//AASD
		public const uint NIrtd_APPL_CALLS_GIVEN_TERMINATE  = 141;
		public const uint NIrtd_APPL_CALLS_OFFER            = 142;
		public const uint NIrtd_APPL_NETWRK_OUT_CALLS       = 143;
		public const uint NIrtd_APPL_NETWRK_OUT_ABAN        = 144;
		public const uint NIrtd_APPL_NETWRK_OUT_ABAN_DELAY  = 145;
		public const uint NIrtd_APPL_NETWRK_OUT_ANS         = 146;
		public const uint NIrtd_APPL_NETWRK_OUT_ANS_DELAY   = 147;
		public const uint NIrtd_APPL_NETWRK_OUT_CALLS_WAITING = 148;
		/// <summary>
		/// This application field is numbered 251, outside the 130 to 149 block. A test such as id
		/// &gt;= 130 &amp;&amp; id &lt;= 149 does not classify it as an application field.
		/// </summary>
		public const uint NIrtd_APPL_DELAY_BEF_INTERFLOW    = 251;
		/// <summary>
		/// Declared after 251 but numbered 149, so declaration order here does not follow numeric
		/// order.
		/// </summary>
		public const uint NIrtd_APPL_NETWRK_OUT_CALLS_REQ   = 149;

		//----------------------------------------------------------
		// skll lst
		public const uint NIrtd_SKLST_SKILLSET_ID           = 150;  //ABSID
		/// <summary>
		/// Skillset field IDs fill 150 to 169 without gaps, then continue in the 250s below.
		/// </summary>
		public const uint NIrtd_SKLST_CALL_WAIT             = 151;  //ABCW
		public const uint NIrtd_SKLST_MAX_WAIT_TIME         = 152;  //ABWT
		public const uint NIrtd_SKLST_AGENT_AVAIL           = 153;  //ABAI
		public const uint NIrtd_SKLST_AGENT_IN_SERVICE      = 154;  //ABAS
		public const uint NIrtd_SKLST_LONGEST_WAIT_TIMES_SINCE_LAST_CALL  = 155;  //ABAWTR
		public const uint NIrtd_SKLST_AGENT_NOT_READY       = 156;  //ABAWTN
		public const uint NIrtd_SKLST_AGENT_ON_ICCM_CALL    = 157;  //ABAALTLC
		public const uint NIrtd_SKLST_TOT_WAIT_TIME         = 158;  //ABTW
		public const uint NIrtd_SKLST_EXPECT_WAIT_TIME      = 159;  //ABExW
		public const uint NIrtd_SKLST_CALL_ANS_AFT_THRESHOLD = 160;  //ABCAT
		public const uint NIrtd_SKLST_LONGEST_WAIT_TIMES_SINCE_LOGIN = 161;
		public const uint NIrtd_SKLST_AGENT_ON_DN_CALL      = 162;
		public const uint NIrtd_SKLST_SKILLSET_STATE        = 163;  //ABIS
		public const uint NIrtd_SKLST_AGENT_UNAVAILABLE     = 164;  //ABAUI
		public const uint NIrtd_SKLST_NETWRK_CALL_WAIT      = 165;
		public const uint NIrtd_SKLST_NETWRK_CALL_ANS       = 166;
		public const uint NIrtd_SKLST_QUEUED_CALL_ANS       = 167;
		public const uint NIrtd_SKLST_TOT_ANS_DELAY         = 168;
		public const uint NIrtd_SKLST_TOT_CALL_ANS          = 169;

		/// <summary>
		/// These skillset fields use 250 and 252 to 259. Number 251 in the middle belongs to the
		/// application group, so the range 250 to 259 alone cannot tell which table a field belongs
		/// to.
		/// </summary>
		public const uint NIrtd_SKLST_AGENT_ON_NETWRK_ICCM_CALL      = 250;
		public const uint NIrtd_SKLST_AGENT_ON_OTHER_ICCM_CALL       = 252;
		public const uint NIrtd_SKLST_AGENT_ON_ACD_CALL              = 253;
		public const uint NIrtd_SKLST_AGENT_ON_NACD_CALL             = 254;
		public const uint NIrtd_SKLST_CALL_OFFERED                   = 255;
		public const uint NIrtd_SKLST_CALL_ABANDON                   = 256;
		public const uint NIrtd_SKLST_CALL_ABANDONDELAY              = 257;
		public const uint NIrtd_SKLST_CALL_ABANDONDELAY_AFTERTHRESHOLD = 258;
		/// <summary>
		/// This ends the skillset numbers. The next free value in the 250s is 260, which no shown
		/// constant uses.
		/// </summary>
		public const uint NIrtd_SKLST_NETWRK_CALL_OFFERED            = 259;
		//----------------------------------------------------------
		// agent
		public const uint NIrtd_AGENT_AGENT_ID              = 170;  //AAID
		/// <summary>
		/// Agent field IDs run 170 to 187 with no gaps; 188 and 189 are not used by any shown
		/// constant.
		/// </summary>
		public const uint NIrtd_AGENT_SUPERVISOR_ID         = 171;
		public const uint NIrtd_AGENT_STATE                 = 172;  //AAS
		public const uint NIrtd_AGENT_TIME_IN_STATE         = 173;  //AATS
		public const uint NIrtd_AGENT_ANS_SKILLSET          = 174;
		public const uint NIrtd_AGENT_DN_IN_TIME_IN_STATE   = 175;
		public const uint NIrtd_AGENT_DN_OUT_TIME_IN_STATE  = 176;
		public const uint NIrtd_AGENT_SUPERVISOR_USER_ID    = 177;
		public const uint NIrtd_AGENT_POSITION_ID           = 178;
		public const uint NIrtd_AGENT_NOT_READY_REASON      = 179;  //AANRC
		public const uint NIrtd_AGENT_DN_OUT_CALL_NUM       = 180;
		public const uint NIrtd_AGENT_SKLST_CALL_ANS        = 181;
		public const uint NIrtd_AGENT_DN_IN_CALL_ANS        = 182;
		public const uint NIrtd_AGENT_DN_OUT_CALL           = 183;
		public const uint NIrtd_AGENT_ANS_APP               = 184;
		public const uint NIrtd_AGENT_ANS_CDN               = 185;
		public const uint NIrtd_AGENT_ANS_DNIS              = 186;
		public const uint NIrtd_AGENT_TIME_IN_NRRC          = 187;
		//----------------------------------------------------------
		// nodal
		public const uint NIrtd_NODAL_DUMMY_KEY  = 190;
		/// <summary>
		/// Nodal fields run 190 to 196. 190 is the key field, and the offer, answer and wait fields
		/// come in a local group (191 to 193) and a network group (194 to 196) in the same order.
		/// </summary>
		public const uint NIrtd_NODAL_CALL_OFFER = 191;
		public const uint NIrtd_NODAL_CALL_ANS   = 192;
		public const uint NIrtd_NODAL_CALL_WAIT  = 193;  //internal
		public const uint NIrtd_NODAL_NETWRK_CALL_OFFER = 194;
		public const uint NIrtd_NODAL_NETWRK_CALL_ANS   = 195;
		public const uint NIrtd_NODAL_NETWRK_CALL_WAIT  = 196;  //internal
		//----------------------------------------------------------
		// ivr
		public const uint NIrtd_IVR_QUEUE_ID       = 210; 
		/// <summary>
		/// IVR fields run 210 to 217 after the queue key at 210. None of the shown constants use
		/// 197 to 209 or 218 to 229.
		/// </summary>
		public const uint NIrtd_IVR_CALL_WAIT      = 211;  //internal, AIW
		public const uint NIrtd_IVR_CALL_ANS       = 212;  //AIC
		public const uint NIrtd_IVR_CALL_ANS_DELAY = 213;  //AICD
		public const uint NIrtd_IVR_CALL_ANS_AFT_THRESHOLD = 214;  //AICT
		public const uint NIrtd_IVR_CALL_NOT_TREATED       = 215;  //AIN
		public const uint NIrtd_IVR_CALL_NOT_TREATED_DELAY = 216;  //AIND
		public const uint NIrtd_IVR_CALL_NOT_TREATED_AFT_THRESHOLD = 217;  //AINT

		// route
		public const uint NIrtd_ROUTE_ROUTE_NO  = 230;
		/// <summary>
		/// Route fields run 230 to 232, so every field group starts at a multiple of ten: 130, 150,
		/// 170, 190, 210, 230.
		/// </summary>
		public const uint NIrtd_ROUTE_ATB_FLAG  = 231;
		public const uint NIrtd_ROUTE_ATB_TIME  = 232;

		/// Constants for NIRTD C++ TAG
		public enum enumRDC_AGT_STATE {
			/// <summary>
			/// The underlying type is int. A state value packs several 4-bit fields. The low 12
			/// bits are the basic agent state, one bit each: emergency 0x1 up to busy 0x200, plus
			/// two reserve bits. Bits 0x1000 to 0x8000 are the outgoing DN field, 0x10000 to
			/// 0x80000 the incoming DN field, 0x100000 to 0x800000 the NACD field, 0x1000000 to
			/// 0x8000000 the ACD field, and 0x10000000 the walkaway bit. Named combinations are
			/// plain ORs of these parts.
			/// </summary>
			eUNDEFINED                                                = 0x00000000,
			/// <summary>
			/// The literal 0xffffffff does not fit in int, so unchecked is needed, and the member
			/// equals -1. All its bits are set, so any mask test such as (s &amp; eDN_IN_ONHOLD) !=
			/// 0 is also true for a logged-out agent. Check for this member before testing
			/// individual bits.
			/// </summary>
			eNGCC_LOGOUT                                              = unchecked((int)0xffffffff),
			eNGCC_ACTIVE                                              = 0x00000100,
			eNGCC_ONHOLD                                              = 0x00000080,
			/// <summary>
			/// Walkaway bit 0x10000000 ORed with on-hold 0x80 gives 0x10000080.
			/// </summary>
			eNGCC_ONHOLD_WALKAWAY                                     = 0x10000080,
			eNGCC_NOTRDY                                              = 0x00000040,
			eNGCC_NOTRDY_WALKAWAY                                     = 0x10000040,
			eNGCC_BRK                                                 = 0x00000020,
			eNGCC_IDLE                                                = 0x00000010,
			eNGCC_RESERVE                                             = 0x00000008,
			eNGCC_CALL_PRESENT                                        = 0x00000004,
			eNGCC_CONSULTATION                                        = 0x00000002,
			eNGCC_EMERGENCY                                           = 0x00000001,
			/// <summary>
			/// Among the listed members, the walkaway bit appears only together with the on-hold or
			/// not-ready state bits.
			/// </summary>
			eNGCC_WALKAWAY                                            = 0x10000000,
			eNGCC_BUSY                                                = 0x00000200,
			/// <summary>
			/// The two reserve bits fill out the low 12 bits, so masking a state with 0xFFF
			/// extracts the basic agent state.
			/// </summary>
			eNGCC_RESERVE_1                                           = 0x00000400,
			eNGCC_RESERVE_2                                           = 0x00000800,
			/// <summary>
			/// Each member in this block is a basic state ORed with incoming-DN on hold 0x10000.
			/// For example, active 0x100 | 0x10000 = 0x10100.
			/// </summary>
			eNGCC_ACTIVE_DN_IN_ONHOLD                                 = 0x00010100,
			eNGCC_ONHOLD_DN_IN_ONHOLD                                 = 0x00010080,
			eNGCC_ONHOLD_WALKAWAY_DN_IN_ONHOLD                        = 0x10010080,
			eNGCC_NOTRDY_WALKAWAY_DN_IN_ONHOLD                        = 0x10010040,
			eNGCC_BRK_DN_IN_ONHOLD                                    = 0x00010020,
			eNGCC_IDLE_DN_IN_ONHOLD                                   = 0x00010010,
			eNGCC_RESERVE_DN_IN_ONHOLD                                = 0x00010008,
			eNGCC_CALL_PRESENT_DN_IN_ONHOLD                           = 0x00010004,
			eNGCC_CONSULTATION_DN_IN_ONHOLD                           = 0x00010002,
			eNGCC_EMERGENCY_DN_IN_ONHOLD                              = 0x00010001,
			eNGCC_BUSY_DN_IN_ONHOLD                                   = 0x00010200,
			/// <summary>
			/// Same scheme with outgoing-DN on hold 0x1000. For example, busy 0x200 | 0x1000 =
			/// 0x1200.
			/// </summary>
			eNGCC_ACTIVE_DN_OUT_ONHOLD                                = 0x00001100,
			eNGCC_ONHOLD_DN_OUT_ONHOLD                                = 0x00001080,
			eNGCC_ONHOLD_WALKAWAY_DN_OUT_ONHOLD                       = 0x10001080,
			eNGCC_BRK_DN_OUT_ONHOLD                                   = 0x00001020,
			eNGCC_IDLE_DN_OUT_ONHOLD                                  = 0x00001010,
			eNGCC_RESERVE_DN_OUT_ONHOLD                               = 0x00001008,
			eNGCC_CALL_PRESENT_DN_OUT_ONHOLD                          = 0x00001004,
			eNGCC_CONSULTATION_DN_OUT_ONHOLD                          = 0x00001002,
			eNGCC_EMERGENCY_DN_OUT_ONHOLD                             = 0x00001001,
			eNGCC_BUSY_DN_OUT_ONHOLD                                  = 0x00001200,
			/// <summary>
			/// Incoming-DN active is 0x20000. For example, call present 0x4 | 0x20000 = 0x20004.
			/// </summary>
			eNGCC_ONHOLD_DN_IN_ACTIVE                                 = 0x00020080,
			eNGCC_BRK_DN_IN_ACTIVE                                    = 0x00020020,
			eNGCC_CALL_PRESENT_DN_IN_ACTIVE                           = 0x00020004,
			eNGCC_RESERVE_DN_IN_ACTIVE                                = 0x00020008,
			eNGCC_BUSY_DN_IN_ACTIVE                                   = 0x00020200,
			eNGCC_ONHOLD_DN_OUT_ACTIVE                                = 0x00002080,
			eNGCC_BRK_DN_OUT_ACTIVE                                   = 0x00002020,
			eNGCC_CALL_PRESENT_DN_OUT_ACTIVE                          = 0x00002004,
			eNGCC_RESERVE_DN_OUT_ACTIVE                               = 0x00002008,
			eNGCC_BUSY_DN_OUT_ACTIVE                                  = 0x00002200,
			/// <summary>
			/// Active-on-hold is both DN bits together, 0x20000 | 0x10000 = 0x30000. A test of (s
			/// &amp; 0x30000) == 0x20000 therefore matches active-only, not active-on-hold.
			/// </summary>
			eNGCC_ONHOLD_DN_IN_ACTIVE_ONHOLD                          = 0x00030080,
			eNGCC_BRK_DN_IN_ACTIVE_ONHOLD                             = 0x00030020,
			eNGCC_CALL_PRESENT_DN_IN_ACTIVE_ONHOLD                    = 0x00030004,
			eNGCC_RESERVE_DN_IN_ACTIVE_ONHOLD                         = 0x00030008,
			eNGCC_BUSY_DN_IN_ACTIVE_ONHOLD                            = 0x00030200,
			eNGCC_ONHOLD_DN_OUT_ACTIVE_ONHOLD                         = 0x00003080,
			eNGCC_BRK_DN_OUT_ACTIVE_ONHOLD                            = 0x00003020,
			eNGCC_CALL_PRESENT_DN_OUT_ACTIVE_ONHOLD                   = 0x00003004,
			eNGCC_RESERVE_DN_OUT_ACTIVE_ONHOLD                        = 0x00003008,
			eNGCC_BUSY_DN_OUT_ACTIVE_ONHOLD                           = 0x00003200,
			/// <summary>
			/// These members set both DN fields at once. For example, idle 0x10 | incoming on hold
			/// 0x10000 | outgoing on hold 0x1000 = 0x11010.
			/// </summary>
			eNGCC_ACTIVE_DN_IN_ONHOLD_DN_OUT_ONHOLD                   = 0x00011100,
			eNGCC_ONHOLD_DN_IN_ONHOLD_DN_OUT_ONHOLD                   = 0x00011080,
			/// <summary>
			/// Three parts combine here: walkaway 0x10000000 | incoming on hold 0x10000 | outgoing
			/// on hold 0x1000 | on hold 0x80 = 0x10011080.
			/// </summary>
			eNGCC_ONHOLD_WALKAWAY_DN_IN_ONHOLD_DN_OUT_ONHOLD          = 0x10011080,
			eNGCC_BRK_DN_IN_ONHOLD_DN_OUT_ONHOLD                      = 0x00011020,
			eNGCC_IDLE_DN_IN_ONHOLD_DN_OUT_ONHOLD                     = 0x00011010,
			eNGCC_RESERVE_DN_IN_ONHOLD_DN_OUT_ONHOLD                  = 0x00011008,
			eNGCC_CALL_PRESENT_DN_IN_ONHOLD_DN_OUT_ONHOLD             = 0x00011004,
			eNGCC_CONSULTATION_DN_IN_ONHOLD_DN_OUT_ONHOLD             = 0x00011002,
			eNGCC_EMERGENCY_DN_IN_ONHOLD_DN_OUT_ONHOLD                = 0x00011001,
			eNGCC_BUSY_DN_IN_ONHOLD_DN_OUT_ONHOLD                     = 0x00011200,
			eNGCC_ONHOLD_DN_IN_ACTIVE_DN_OUT_ONHOLD                   = 0x00021080,
			eNGCC_BRK_DN_IN_ACTIVE_DN_OUT_ONHOLD                      = 0x00021020,
			eNGCC_CALL_PRESENT_DN_IN_ACTIVE_DN_OUT_ONHOLD             = 0x00021004,
			eNGCC_RESERVE_DN_IN_ACTIVE_DN_OUT_ONHOLD                  = 0x00021008,
			eNGCC_BUSY_DN_IN_ACTIVE_DN_OUT_ONHOLD                     = 0x00021200,
			eNGCC_ONHOLD_DN_IN_ONHOLD_DN_OUT_ACTIVE                   = 0x00012080,
			eNGCC_BRK_DN_IN_ONHOLD_DN_OUT_ACTIVE                      = 0x00012020,
			eNGCC_CALL_PRESENT_DN_IN_ONHOLD_DN_OUT_ACTIVE             = 0x00012004,
			eNGCC_RESERVE_DN_IN_ONHOLD_DN_OUT_ACTIVE                  = 0x00012008,
			eNGCC_BUSY_DN_IN_ONHOLD_DN_OUT_ACTIVE                     = 0x00012200,
			/// <summary>
			/// Outgoing active-on-hold 0x3000 with incoming on hold 0x10000 and break 0x20 gives
			/// 0x13020.
			/// </summary>
			eNGCC_ONHOLD_DN_IN_ONHOLD_DN_OUT_ACTIVE_ONHOLD            = 0x00013080,
			eNGCC_BRK_DN_IN_ONHOLD_DN_OUT_ACTIVE_ONHOLD               = 0x00013020,
			eNGCC_CALL_PRESENT_DN_IN_ONHOLD_DN_OUT_ACTIVE_ONHOLD      = 0x00013004,
			eNGCC_RESERVE_DN_IN_ONHOLD_DN_OUT_ACTIVE_ONHOLD           = 0x00013008,
			eNGCC_BUSY_DN_IN_ONHOLD_DN_OUT_ACTIVE_ONHOLD              = 0x00013200,
			eNGCC_ONHOLD_DN_IN_ACTIVE_ONHOLD_DN_OUT_ONHOLD            = 0x00031080,
			eNGCC_BRK_DN_IN_ACTIVE_ONHOLD_DN_OUT_ONHOLD               = 0x00031020,
			eNGCC_CALL_PRESENT_DN_IN_ACTIVE_ONHOLD_DN_OUT_ONHOLD      = 0x00031004,
			eNGCC_RESERVE_DN_IN_ACTIVE_ONHOLD_DN_OUT_ONHOLD           = 0x00031008,
			eNGCC_BUSY_DN_IN_ACTIVE_ONHOLD_DN_OUT_ONHOLD              = 0x00031200,
			/// <summary>
			/// From here the low 12 bits are zero, so these members describe DN activity alone,
			/// with no basic agent state.
			/// </summary>
			eDN_IN_ACTIVE                                             = 0x00020000,
			eDN_IN_ONHOLD                                             = 0x00010000,
			/// <summary>
			/// The reserve bits 0x40000 and 0x80000 complete the incoming-DN field to four bits, so
			/// (s &gt;&gt; 16) &amp; 0xF extracts it. For example, 0x00031000 gives 3, meaning
			/// active-on-hold.
			/// </summary>
			eDN_IN_RESERVE_1                                          = 0x00040000,
			eDN_IN_RESERVE_2                                          = 0x00080000,
			eDN_IN_ACTIVE_ONHOLD                                      = 0x00030000,
			eDN_OUT_ACTIVE                                            = 0x00002000,
			eDN_OUT_ONHOLD                                            = 0x00001000,
			eDN_OUT_RESERVE_1                                         = 0x00004000,
			eDN_OUT_RESERVE_2                                         = 0x00008000,
			eDN_OUT_ACTIVE_ONHOLD                                     = 0x00003000,
			/// <summary>
			/// Mixed-direction values OR both fields. For example, incoming active 0x20000 |
			/// outgoing on hold 0x1000 = 0x21000.
			/// </summary>
			eDN_IN_ACTIVE_DN_OUT_ONHOLD                               = 0x00021000,
			eDN_IN_ONHOLD_DN_OUT_ACTIVE                               = 0x00012000,
			eDN_IN_ACTIVE_ONHOLD_DN_OUT_ONHOLD                        = 0x00031000,
			eDN_IN_ONHOLD_DN_OUT_ACTIVE_ONHOLD                        = 0x00013000,
			/// <summary>
			/// The ACD field uses the same layout one level up: on hold 0x1000000, active
			/// 0x2000000, then two reserve bits. (s &gt;&gt; 24) &amp; 0xF extracts it.
			/// </summary>
			eACD_ACTIVE                                               = 0x02000000,
			eACD_ONHOLD                                               = 0x01000000,
			eACD_RESERVE_1                                            = 0x04000000,
			eACD_RESERVE_2                                            = 0x08000000,
			/// <summary>
			/// ACD on hold 0x1000000 | incoming-DN active 0x20000 = 0x1020000. No ACD member sets
			/// any basic-state bit.
			/// </summary>
			eACD_ONHOLD_DN_IN_ACTIVE                                  = 0x01020000,
			eACD_ACTIVE_DN_IN_ONHOLD                                  = 0x02010000,
			eACD_ONHOLD_DN_IN_ONHOLD                                  = 0x01010000,
			eACD_ONHOLD_DN_IN_ACTIVE_ONHOLD                           = 0x01030000,
			eACD_ONHOLD_DN_OUT_ACTIVE                                 = 0x01002000,
			eACD_ACTIVE_DN_OUT_ONHOLD                                 = 0x02001000,
			eACD_ONHOLD_DN_OUT_ONHOLD                                 = 0x01001000,
			eACD_ONHOLD_DN_OUT_ACTIVE_ONHOLD                          = 0x01003000,
			eACD_ONHOLD_DN_IN_ACTIVE_DN_OUT_ONHOLD                    = 0x01021000,
			eACD_ONHOLD_DN_IN_ONHOLD_DN_OUT_ACTIVE                    = 0x01012000,
			eACD_ACTIVE_DN_IN_ONHOLD_DN_OUT_ONHOLD                    = 0x02011000,
			eACD_ONHOLD_DN_IN_ONHOLD_DN_OUT_ONHOLD                    = 0x01011000,
			eACD_ONHOLD_DN_IN_ONHOLD_DN_OUT_ACTIVE_ONHOLD             = 0x01013000,
			eACD_ONHOLD_DN_IN_ACTIVE_ONHOLD_DN_OUT_ONHOLD             = 0x01031000,
			/// <summary>
			/// The NACD field sits at bits 0x100000 to 0x800000, extracted with (s &gt;&gt; 20)
			/// &amp; 0xF. No listed member sets both ACD and NACD bits.
			/// </summary>
			eNACD_ACTIVE                                              = 0x00200000,
			eNACD_ONHOLD                                              = 0x00100000,
			eNACD_RESERVE_1                                           = 0x00400000,
			eNACD_RESERVE_2                                           = 0x00800000,
			eNACD_ONHOLD_DN_IN_ACTIVE                                 = 0x00120000,
			eNACD_ACTIVE_DN_IN_ONHOLD                                 = 0x00210000,
			eNACD_ONHOLD_DN_IN_ONHOLD                                 = 0x00110000,
			eNACD_ONHOLD_DN_IN_ACTIVE_ONHOLD                          = 0x00130000,
			eNACD_ONHOLD_DN_OUT_ACTIVE                                = 0x00102000,
			eNACD_ACTIVE_DN_OUT_ONHOLD                                = 0x00201000,
			eNACD_ONHOLD_DN_OUT_ONHOLD                                = 0x00101000,
			eNACD_ONHOLD_DN_OUT_ACTIVE_ONHOLD                         = 0x00103000,
			eNACD_ONHOLD_DN_IN_ACTIVE_DN_OUT_ONHOLD                   = 0x00121000,
			eNACD_ONHOLD_DN_IN_ONHOLD_DN_OUT_ACTIVE                   = 0x00112000,
			eNACD_ACTIVE_DN_IN_ONHOLD_DN_OUT_ONHOLD                   = 0x00211000,
			eNACD_ONHOLD_DN_IN_ONHOLD_DN_OUT_ONHOLD                   = 0x00111000,
			eNACD_ONHOLD_DN_IN_ONHOLD_DN_OUT_ACTIVE_ONHOLD            = 0x00113000,
			/// <summary>
			/// This is the deepest combination: NACD on hold 0x100000 | incoming active-on-hold
			/// 0x30000 | outgoing on hold 0x1000 = 0x131000.
			/// </summary>
			eNACD_ONHOLD_DN_IN_ACTIVE_ONHOLD_DN_OUT_ONHOLD            = 0x00131000
		}
	}

	#endregion

}
