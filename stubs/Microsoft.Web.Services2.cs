// Stand-in for WSE 2.0, which no registry serves.
using System;
using System.Collections.Generic;

namespace Microsoft.Web.Services2 {
    public class SoapInputFilterCollection : List<Type> { }
    public class SoapOutputFilterCollection : List<Type> { }
}

namespace Microsoft.Web.Services2.Configuration {
    public class WebServicesConfiguration {
        public static WebServicesConfiguration FilterConfiguration = new WebServicesConfiguration();
        public SoapInputFilterCollection InputFilters = new SoapInputFilterCollection();
        public SoapOutputFilterCollection OutputFilters = new SoapOutputFilterCollection();
    }
}

namespace Microsoft.Web.Services2.Policy {
    /// <summary>
    /// Empty here, unlike WSE, where these classes are SOAP input and output filters that process
    /// messages.
    /// </summary>
    public class PolicyVerificationInputFilter { }
    public class PolicyEnforcementOutputFilter { }
}

namespace Microsoft.Web.Services2.Referral {
    public class ReferralInputFilter { }
    public class ReferralOutputFilter { }
}

namespace Microsoft.Web.Services2.Security {
    public class SecurityInputFilter { }
    public class SecurityOutputFilter { }
}
