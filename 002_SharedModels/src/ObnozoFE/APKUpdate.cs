/*
 * Announces an app version string and the URI to download it from.
 */
using System;

namespace SharedModels.ObnozoFE
{
    public class APKUpdate
    {
        public String version { get; set; }
        public String downloadUri { get; set; }
    }
}
