using SELROZO.Anywhere.Core.Attributes;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.Models.Interfaces;
using SELROZO.Anywhere.Service;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Services;

// The services this assembly offers; RegistrationBuilder.RegisterServices reads these once the
// assembly is added with AddAssemblyForType.
[assembly: Service(typeof(IEndpointServiceClient), typeof(EndpointServiceClient))]
[assembly: Service(typeof(IAuthenticationService), typeof(AuthenticationService))]
[assembly: Service(typeof(IMFAService), typeof(MFAService))]
[assembly: Service(typeof(IPasswordResetService), typeof(PasswordResetService))]
[assembly: Service(typeof(IDistrictService), typeof(DistrictService))]
[assembly: Service(typeof(IFeatureFlagService), typeof(FeatureFlagService))]
[assembly: Service(typeof(IStudentService), typeof(StudentService))]
[assembly: Service(typeof(IStudentInvoiceService), typeof(StudentInvoiceService))]
[assembly: Service(typeof(IStoreService), typeof(StoreService))]
[assembly: Service(typeof(IProductService), typeof(ProductService))]
[assembly: Service(typeof(IBasketService<ITicketList<TicketListItem>>), typeof(BasketService))]
[assembly: Service(typeof(IPaymentService), typeof(PaymentService))]
[assembly: Service(typeof(IShiftService), typeof(ShiftService))]
[assembly: Service(typeof(ICloseDayService), typeof(CloseDayService))]
