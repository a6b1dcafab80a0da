/*
 * Rewrites the TNEF root part of an Exchange message and reads its body text. UpdateTnefAttributes
 * copies each TNEF attribute from a reader to a writer that buffers into memory. For attachments
 * whose running position appears in attachmentFileNames, it adds a file name and two further
 * properties. For one message attribute, it adds a named flag when the message had no attachments
 * before. The rebuilt bytes replace the part only after the whole pass succeeds.
 * GetMessageEncoding returns null when the charset is missing or unknown, and its result is meant
 * to be passed to GetMessageText, which returns the whole body as a string or null.
 */
using Microsoft.Exchange.Data.Transport.Routing;
using Microsoft.Exchange.Data.Transport;
using System.Collections.Generic;
using Microsoft.Exchange.Data.Transport.Email;
using System.Text;
using System.IO;
using System;
using Microsoft.Exchange.Data.ContentTypes.Tnef;
using Microsoft.Exchange.Data.Mime;
using LordeTro.Shared.Infrastructure;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.ServiceModel;
using LordeTro.Shared.Common;
using System.Timers;
using Timer = System.Timers.Timer;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;
using System.ServiceModel.Security;
using Holders;

namespace LordeTro.BannerTransportAgent.Classes
{
	public sealed partial class BannerTransportAgent : RoutingAgent
	{
		#region Private Methods

		/// <summary>
		/// Rewrites the TNEF part so that the saved banner attachments carry their file names.
		/// </summary>
		/// <param name="mailItem">The mail item.</param>
		/// <param name="attachmentFileNames">The file names of the saved attachments by their position in the TNEF.</param>
		/// <param name="hadAttachments">if set to <c>true</c>, the message had attachments before the banners were added.</param>
		private void UpdateTnefAttachments(MailItem mailItem, IDictionary<int, string> attachmentFileNames, bool hadAttachments)
		{
			EmailMessage message = mailItem.Message;
			var mimePart = message.MimeDocument.RootPart;
			if (mimePart == null)
			{
				EventLogger.LogSeverityEvent("ProcessPCCT", mailItem.Message.Subject, "Invalid message", EventSeverity.Informational);
				return;
			}
			// The writer is given the same attachment key that the reader found, and the other
			// reader and writer options come from the Constants table.
			var tnefReader = new TnefReader(mimePart.GetContentReadStream(), Constants.GetInt32(880), (TnefComplianceMode)Constants.GetInt32(884));
			var tnefKey = tnefReader.AttachmentKey;
			// The rewritten TNEF is held in memory and replaces the part's content only once it is whole.
			var tnefOutput = new MemoryStream();
			var tnefWriter = new TnefWriter(tnefOutput, tnefKey, Constants.GetInt32(892), (TnefWriterFlags)Constants.GetInt32(896));
			// This counter steps by a fixed amount each time the tag checked below is seen, and it
			// is the key into attachmentFileNames. With a start of 0 and a step of 1, the third
			// such tag gives position 3.
			int attachmentPosition = Constants.GetInt32(900);
			// This stays false unless the loop ends without throwing, and it guards the write-back
			// at the end.
			bool tnefRewritten = false;

			try
			{
				while (tnefReader.ReadNextAttribute())
				{
					EventLogger.LogSeverityEvent("ProcessPCCT", message.Subject, string.Format("tnef property {0}", tnefReader.AttributeTag),
						EventSeverity.Informational);
					if ((int)tnefReader.AttributeLevel == Constants.GetInt32(908))
					{
						if ((int)tnefReader.AttributeTag == Constants.GetInt32(912))
						{
							// The position advances before the map lookup, so the attribute that
							// opens an attachment already counts toward the new position.
							attachmentPosition += Constants.GetInt32(916);
						}
						if (attachmentFileNames.ContainsKey(attachmentPosition))
						{
							// Only the attribute with this tag is rebuilt. Every other attribute
							// of a mapped attachment falls through to the plain copy below.
							if ((int)tnefReader.AttributeTag == Constants.GetInt32(920))
							{
								EventLogger.LogSeverityEvent("ProcessPCCT", message.Subject, "Updating tnef",
									EventSeverity.Informational);
								// Write the updated message to the stream.
								tnefWriter.StartAttribute(tnefReader.AttributeTag, tnefReader.AttributeLevel);
								// All of the original properties are copied first, and the name
								// and two extra properties are then appended inside the same
								// attribute.
								tnefWriter.WriteAllProperties(tnefReader.PropertyReader);
								tnefWriter.StartProperty(new TnefPropertyTag((TnefPropertyId)Constants.GetInt32(928), (TnefPropertyType)Constants.GetInt32(932)));
								tnefWriter.WritePropertyValue(attachmentFileNames[attachmentPosition]);
								int flagPropertyTag = Constants.GetInt32(936);
								int typePropertyTag = Constants.GetInt32(940);
								tnefWriter.StartProperty(new TnefPropertyTag(flagPropertyTag));
								tnefWriter.WritePropertyValue(Constants.GetInt32(944) != 0);
								tnefWriter.StartProperty(new TnefPropertyTag(typePropertyTag));
								tnefWriter.WritePropertyValue(Constants.GetInt32(948));
								EventLogger.LogSeverityEvent("ProcessPCCT", mailItem.Message.Subject, string.Format("Updated tnef ( {1} ) : {0}", attachmentFileNames[attachmentPosition], attachmentPosition),
									EventSeverity.Informational);
								// This skips the plain copy below, which would otherwise write the
								// attribute a second time.
								continue;
							}
						}
						tnefWriter.WriteAttribute(tnefReader);
					}
					else if ((int)tnefReader.AttributeTag == Constants.GetInt32(956))
					{
						EventLogger.LogSeverityEvent("ProcessPCCT", message.Subject, "TnefAttributeLevel.Attachment",
							EventSeverity.Informational);
						// This attribute is written under a fixed tag and level instead of being
						// copied as it was read.
						tnefWriter.StartAttribute((TnefAttributeTag)Constants.GetInt32(964),
							(TnefAttributeLevel)Constants.GetInt32(968));
						tnefWriter.WriteAllProperties(tnefReader.PropertyReader);
						if (!hadAttachments)
						{
							int namedPropertyTag = Constants.GetInt32(972);
							int namedPropertyId = Constants.GetInt32(976);
							// The named property's GUID comes from the string table, and the
							// property is added only when hadAttachments is false.
							tnefWriter.StartProperty(new TnefPropertyTag(namedPropertyTag), new Guid(StringTable.GetString(7357)), namedPropertyId);
							tnefWriter.WritePropertyValue(Constants.GetInt32(980) != 0);
						}
					}
					else
					{
						tnefWriter.WriteAttribute(tnefReader);
					}
				}
				tnefRewritten = true;
			}
			catch (Exception e)
			{
				// A failure is logged, and the part keeps its original content because
				// tnefRewritten stays false.
				LogUtil.LogError(GetType(), e, string.Format(StringTable.GetString(7430), mailItem.Message.Subject, StringTable.GetString(2013)));
			}
			finally
			{
				tnefWriter.Close();
				tnefReader.Dispose();
			}
			if (tnefRewritten)
			{
				// MemoryStream.ToArray still returns the buffered bytes even if closing the writer
				// also closed the stream.
				var tnefBytes = tnefOutput.ToArray();
				// The new TNEF bytes are encoded with the configured transfer encoding, and
				// disposing the write stream completes the content.
				using (var contentStream = mimePart.GetContentWriteStream((ContentTransferEncoding)Constants.GetInt32(888)))
				{
					contentStream.Write(tnefBytes, 0, tnefBytes.Length);
				}
			}
		}

		private Encoding GetMessageEncoding(MailItem mailItem)
		{
			var charset = mailItem.Message.Body.CharsetName;

			// The charset can be null, or TryGetEncoding can fail to map it. In either case a
			// warning is logged and null is returned.
			if (charset == null || !TryGetEncoding(charset, out Encoding messageEncoding))
			{
				EventLogger.LogSeverityEvent("Tnef", mailItem.Message.Subject, "No Encoding", EventSeverity.Warning);
				return null;
			}

			return messageEncoding;
		}

		private string GetMessageText(MailItem mailItem, Encoding messageEncoding)
		{
			Stream messageBodyStream;
			var messageBody = mailItem.Message.Body;

			if (!messageBody.TryGetContentReadStream(out messageBodyStream))
			{
				EventLogger.LogSeverityEvent("Tnef", mailItem.Message.Subject, "No body stream", EventSeverity.Warning);
				return null;
			}
			// Only a body in the configured format is read, and any other format yields null.
			if ((int)messageBody.BodyFormat != Constants.GetInt32(992))
			{
				EventLogger.LogSeverityEvent("Tnef", mailItem.Message.Subject, "Bad Body", EventSeverity.Warning);
				// The stream is disposed here because no reader has been created to own it yet.
				messageBodyStream.Dispose();
				return null;
			}

			var reader = new StreamReader(messageBodyStream, messageEncoding);
			var messageText = string.Empty;
			try
			{
				messageText = reader.ReadToEnd();
				reader.Close();
			}
			finally
			{
				// The finally block disposes the reader and its stream even when ReadToEnd throws.
				reader?.Dispose();
			}
			return messageText;
		}

		#endregion
	}
}
