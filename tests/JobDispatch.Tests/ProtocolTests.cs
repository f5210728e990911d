/*
 * Builds a container holding one job message and one custom-field message, serializes it, and
 * reads it back through MessageContainerDeserializer with the project's message deserializer. The
 * round-trip test checks that each field returns with the value and type it was given. The other
 * tests corrupt the bytes by cutting the end, overwriting the first message's type id or shrinking
 * the last message's declared length, and expect null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Server.Messaging.Messages;
using Server.Messaging.Messages.Base;
using Xunit;

namespace JobDispatch.Tests
{
    public class ProtocolTests
    {
        static byte[] JobAndCustomFieldContainer()
        {
            // The positional arguments line up, in order, with the properties read back in the
            // round-trip test; Time is set separately through the initializer.
            var job = new MessageJob(42, -1, 3, "Delivery", "Ring twice", "Anna", "+420 123", "Main street 1",
                                     50123456, 14123456, 2, 1, 637000000000000000, 0, 638000000000000000,
                                     true, false, true, false) { Time = 123456 };
            var field = new MessageCustomField(5, 42, 1, "Weight", 2, "12 kg", true, "att-1") { Time = 654321 };
            return new MessageContainer(new List<MessageBase> { job, field }).Serialize();
        }

        [Fact]
        public void ContainerRoundTripsThroughTheProjectsDeserializer()
        {
            var data = JobAndCustomFieldContainer();

            var container = MessageContainerDeserializer.Deserialize(new JobDispatchMessageDeserializer(), data, true);

            Assert.NotNull(container);
            Assert.True(container.RequestingResponse);
            Assert.False(container.MessageQueueEmpty);
            Assert.Equal(2, container.Messages.Count);
            var job = Assert.IsType<MessageJob>(container.Messages[0]);
            // Comparing boxed object arrays also checks each value's type: JobId is a long, so the
            // expected value must be 42L, because a boxed int 42 would not be equal.
            Assert.Equal(new object[] { 123456, 42L, -1L, 3, "Delivery", "Ring twice", "Anna", "+420 123", "Main street 1",
                                        50123456, 14123456, 2, 1, 637000000000000000L, 0L, 638000000000000000L, true, false, true, false },
                         new object[] { job.Time, job.JobId, job.ParentId, job.SortNumber, job.Name, job.Details, job.ContactName,
                                        job.ContactPhone, job.DestinationText, job.DestinationPointLatitude, job.DestinationPointLongitude,
                                        job.JobStatusId, job.JobTypeId, job.ArrivalDate, job.DepartureDate, job.LastUpdateDate,
                                        job.BarcodeCollect, job.TaskOrderVal, job.StartTimeVal, job.CompleteJobInRadiusVal });
            var field = Assert.IsType<MessageCustomField>(container.Messages[1]);
            Assert.Equal(new object[] { 654321, 5L, 42L, 1, "Weight", 2, "12 kg", true, "att-1" },
                         new object[] { field.Time, field.Id, field.JobId, field.CustomFieldTypeId, field.Name, field.Order,
                                        field.Value, field.Required, field.AttachmentUniqueId });
        }

        [Fact]
        public void TruncatedMessageGivesNull()
        {
            var data = JobAndCustomFieldContainer();

            // Dropping the last three bytes cuts into the custom field, so its content is shorter
            // than its length field states.
            var container = MessageContainerDeserializer.Deserialize(new JobDispatchMessageDeserializer(), data.Take(data.Length - 3).ToArray(), true);

            Assert.Null(container);
        }

        [Fact]
        public void UnknownMessageTypeGivesNull()
        {
            var data = JobAndCustomFieldContainer();
            // The first message's type id sits after the 29-byte header and its 4-byte length.
            BitConverter.GetBytes((ushort)9999).CopyTo(data, 33);

            var container = MessageContainerDeserializer.Deserialize(new JobDispatchMessageDeserializer(), data, true);

            Assert.Null(container);
        }

        [Fact]
        public void MessageLongerThanItsLengthFieldGivesNull()
        {
            var data = JobAndCustomFieldContainer();
            // The last message (the custom field) starts after the 29-byte header and the job.
            var fieldOffset = 29 + 4 + BitConverter.ToInt32(data, 29);
            // Lowering the custom field's declared length by one leaves one byte of its content
            // outside the stated length. With a job length L, this prefix sits at 33 + L.
            BitConverter.GetBytes(BitConverter.ToInt32(data, fieldOffset) - 1).CopyTo(data, fieldOffset);

            var container = MessageContainerDeserializer.Deserialize(new JobDispatchMessageDeserializer(), data, true);

            Assert.Null(container);
        }
    }
}
