/*
 * Defines a replay as header data (two match profiles and scene names) plus a list of timed events
 * whose arguments are kept as strings, all mapped to JSON keys. SaveReplayFile turns the data into
 * one JSON string and writes that string through BinaryFormatter. LoadReplayFile accepts either
 * plain JSON text or that binary form, unwraps the string and hands it to LoadReplayJson. IsValid
 * stays false until SetValidateFlag runs Validate, and it is written out with the rest of the
 * data.
 */
using System;
using System.Collections.Generic;
using Evdebex;
using Evdebex.MatchBot;
using MaldivesUnity.LitJson;
using System.IO;

namespace Evdebex.NewReplay
{
	public class NewReplayRecordEvent
	{
		[JsonAttrib(Name = "TYPE")]
		public int type { get; private set; }

		[JsonAttrib(Name = "TIME")]
		public float fireTime { get; private set; }

		[JsonAttrib(Name = "ARGS")]
		public string[] args { get; private set; }

		public NewReplayRecordEvent()
		{
		}

		public NewReplayRecordEvent( int type, float fireTime, params object[] args )
		{
			this.type = type;
			this.fireTime = fireTime;
			this.args = new string[args.Length];
			for (int idx = 0; idx < args.Length; ++idx )
			{
				// Each argument is stored through ToString, so the int 3 becomes "3"; a null
				// element throws here.
				this.args[idx] = args[idx].ToString();
			}
		}
	}

	public class NewReplayData
	{
		[JsonAttrib(Name = "IS_VALID")]
		public bool IsValid = false;

		[JsonAttrib(Name = "PLAYER_PROFILE")]
		public MatchUserProfile playerProfile;

		[JsonAttrib(Name = "ENEMY_PROFILE")]
		public MatchUserProfile enemyProfile;

		[JsonAttrib(Name = "BACKGROUND_NAME")]
		public string backgroundName;

		[JsonAttrib(Name = "STAGE_INTRO")]
		public string stageIntroSequenceName;

		[JsonAttrib(Name = "INTRO_RINGGIRL")]
		public string introRinggirlName;

		[JsonAttrib(Name = "INTRO_PLAYER")]
		public string introPlayerName;

		[JsonAttrib(Name = "INTRO_NPC")]
		public string introNpcName;

		[JsonAttrib(Name = "RECORDS")]
		public List<NewReplayRecordEvent> records;

		public NewReplayData()
		{
		}

		public NewReplayData(MatchUserProfile playerProfile, MatchUserProfile enemyProfile, string backgroundName)
		{
			this.playerProfile = playerProfile;
			this.enemyProfile = enemyProfile;
			this.backgroundName = backgroundName;
			// Only this constructor creates the records list; the parameterless one leaves it
			// null, which Validate treats as invalid.
			this.records = new List<NewReplayRecordEvent>();
		}

		public static string SaveReplayFile(string filename, NewReplayData video)
		{
			string result = string.Empty;

			System.IO.Stream serializationStream = null;
			// Serialization runs before the try, so a failure inside JsonMapper propagates to the
			// caller instead of becoming the error string.
			var json = JsonMapper.ToJson(video);

			try
			{
				serializationStream = new System.IO.FileStream(filename, System.IO.FileMode.Create);
				(new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter()).Serialize(serializationStream, json);

				// The result is the text "success" or a message starting with "[Error]", so
				// callers must check the returned string rather than catch an exception.
				result += "success";
			}
			catch (System.Exception e)
			{
				result += "[Error] Replay FileSaver: " + e.Message;
			}
			finally
			{
				if (serializationStream != null)
				{
					serializationStream.Close();
				}
			}

			return result;
		}

		public static NewReplayData LoadReplayJson(string jsonString, ref string errMsg)
		{
			// The text is parsed into generic JSON data, written back out, and only then mapped to
			// NewReplayData; errMsg is never set here, and parse errors propagate to the caller.
			var fileData = JsonMapper.ToObject<NewReplayData>(JsonMapper.ToObject(jsonString).ToJson());
			return fileData;
		}

		public static NewReplayData LoadReplayFile(string filename, ref string errMsg)
		{
			try
			{
				string json = File.ReadAllText(filename);
				// Text that does not begin with "{" is read again as binary, skipping a fixed
				// header before the stored string.
				if( json.StartsWith( "{" ) == false )
				{
					using (FileStream fileStream = new FileStream(filename, FileMode.Open))
					using (BinaryReader reader = new BinaryReader(fileStream))
					{
						// serialization header, then a single string record
						reader.ReadBytes(17);
						if (reader.ReadByte() != 6)
						{
							throw new InvalidDataException("Unsupported replay file format");
						}
						reader.ReadInt32();
						// ReadString reads a length prefix and then the text, giving back the JSON
						// that SaveReplayFile wrote.
						json = reader.ReadString();
					}
				}

				return LoadReplayJson(json, ref errMsg);
			}
			catch ( Exception e )
			{
				// Any failure, whether reading, format or parsing, ends here with the message in
				// errMsg and a null result.
				errMsg = e.Message;
				return null;
			}
		}

		public void SetValidateFlag()
		{
			IsValid = Validate();
		}

		private bool Validate()
		{
			// A replay counts as valid only with at least one record, both profiles, the player's
			// Skills and the enemy's SkillSlots all present.
			if ( (records == null) || (records.Count <= 0) )
			{
				return false;
			}

			if ( (playerProfile == null) || (enemyProfile == null) )
			{
				return false;
			}

			if ( (playerProfile.Skills == null) || (enemyProfile.SkillSlots == null) )
			{
				return false;
			}

			return true;
		}
	}
}
