/*
 * Stand-in for the vendor's audio watermark detector (libaspmdet), built by the build with gcc
 * (012_CyrodorWatermark/Cyrodor.Watermark.csproj). It is a plain stand-in, not the vendor's
 * detector: its "watermark" is a sync pattern of four 16-bit samples followed by eight samples
 * that each hold one hex digit (0..15) of a 32-bit payload, found in the first channel.
 * Functions return a negative value on error.
 */
#include <stdlib.h>
#include <string.h>

#define PAYLOAD_DIGITS 8

static const short SYNC[4] = { 0x4153, 0x504D, 0x4445, 0x5431 };

typedef struct {
    int sync_pos;   /* sync samples matched so far */
    int digits;     /* payload digits read after the sync */
    char payload[PAYLOAD_DIGITS + 1];
    int frame_done;
} detector;

const char *aspmDetGetVersion(void) { return "aspmdet stand-in 1.0"; }

void *aspmDetSimpleInit(int sample_rate, int mode)
{
    if (sample_rate <= 0)
        return NULL;
    return calloc(1, sizeof(detector));
}

int aspmDetSimpleDetect(void *handle, const short *samples, int channels, int bits, int count, int flags)
{
    detector *d = handle;
    if (d == NULL || samples == NULL || channels < 1 || bits != 16 || count < 0)
        return -1;
    for (int i = 0; i < count; i += channels) {
        short s = samples[i];
        if (d->sync_pos < 4) {
            d->sync_pos = s == SYNC[d->sync_pos] ? d->sync_pos + 1 : (s == SYNC[0] ? 1 : 0);
            d->digits = 0;
        } else if (s >= 0 && s <= 15) {
            d->payload[d->digits++] = "0123456789ABCDEF"[s];
            if (d->digits == PAYLOAD_DIGITS) {
                d->payload[PAYLOAD_DIGITS] = '\0';
                d->frame_done = 1;
                d->sync_pos = 0;
            }
        } else {
            d->sync_pos = s == SYNC[0] ? 1 : 0;
        }
    }
    return 0;
}

int aspmDetIsFrameDone(void *handle)
{
    return handle == NULL ? -1 : ((detector *)handle)->frame_done;
}

int aspmDetGetNumPayloadBits(void *handle, int layer)
{
    return handle == NULL ? -1 : PAYLOAD_DIGITS * 4;
}

int aspmDetGetPayload(void *handle, int size, char *payload, float *confidence, void *reserved)
{
    detector *d = handle;
    if (d == NULL || !d->frame_done || size < PAYLOAD_DIGITS + 1)
        return -1;
    memcpy(payload, d->payload, PAYLOAD_DIGITS + 1);
    if (confidence != NULL)
        *confidence = 1.0f;
    d->frame_done = 0;
    return 0;
}

int aspmDetFlush(void *handle)
{
    detector *d = handle;
    if (d == NULL)
        return -1;
    d->sync_pos = d->digits = d->frame_done = 0;
    return 0;
}

int aspmDetDelete(void *handle)
{
    if (handle == NULL)
        return -1;
    free(handle);
    return 0;
}
