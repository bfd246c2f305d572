/*
 * Holds one record's values in a mutable object. Every value is a string kept in a private field
 * and read or replaced through a matching public property, including identifiers and the date-like
 * and flag-like entries. Nothing is parsed, checked or derived, so the object returns exactly what
 * was last assigned. A new instance reports null for every property until it is set.
 */
using System.Xml.Serialization;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so callers build it empty and fill the
    /// properties one by one. No property depends on another, so the order of assignment does not
    /// matter.
    /// </summary>
    public class Product
    {
        
        /// <summary>
        /// Each backing field is touched only by its own property. The field names are camelCase
        /// while the public names keep underscores, so code that looks members up by name must use
        /// the property spelling, for example Product_customer_id rather than productCustomerId.
        /// </summary>
        private string productCustomerId;
        
        private string customerId;
        
        private string productId;
        
        private string orderItemId;
        
        private string parentId;
        
        /// <summary>
        /// Stored as text with no date parsing, so an empty string or a value that is not a valid
        /// date is accepted and returned unchanged. The same holds for createdAt and updatedAt.
        /// </summary>
        private string orderedAt;
        
        private string orderId;
        
        private string name;
        
        private string entityId;
        
        private string entityTypeId;
        
        private string attributeSetId;
        
        private string typeId;
        
        private string sku;
        
        /// <summary>
        /// A string rather than a bool, so any text is kept and nothing maps it to true or false
        /// here. The same applies to requiredOptions.
        /// </summary>
        private string hasOptions;
        
        private string requiredOptions;
        
        private string createdAt;
        
        private string updatedAt;
        
        private string incrementId;
        
        private string dimReady;
        
        /// <summary>
        /// Every property follows this pattern: the getter returns the field, and the setter
        /// overwrites it with no null check, trimming or change notification. Assigning null
        /// therefore clears the value.
        /// </summary>
        public string Product_customer_id
        {
            get
            {
                return productCustomerId;
            }
            set
            {
                productCustomerId = value;
            }
        }
        
        public string Customer_id
        {
            get
            {
                return customerId;
            }
            set
            {
                customerId = value;
            }
        }
        
        public string Product_id
        {
            get
            {
                return productId;
            }
            set
            {
                productId = value;
            }
        }
        
        public string Order_item_id
        {
            get
            {
                return orderItemId;
            }
            set
            {
                orderItemId = value;
            }
        }
        
        public string Parent_id
        {
            get
            {
                return parentId;
            }
            set
            {
                parentId = value;
            }
        }
        
        public string Ordered_at
        {
            get
            {
                return orderedAt;
            }
            set
            {
                orderedAt = value;
            }
        }
        
        public string Order_id
        {
            get
            {
                return orderId;
            }
            set
            {
                orderId = value;
            }
        }
        
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        
        public string Entity_id
        {
            get
            {
                return entityId;
            }
            set
            {
                entityId = value;
            }
        }
        
        public string Entity_type_id
        {
            get
            {
                return entityTypeId;
            }
            set
            {
                entityTypeId = value;
            }
        }
        
        public string Attribute_set_id
        {
            get
            {
                return attributeSetId;
            }
            set
            {
                attributeSetId = value;
            }
        }
        
        public string Type_id
        {
            get
            {
                return typeId;
            }
            set
            {
                typeId = value;
            }
        }
        
        public string Sku
        {
            get
            {
                return sku;
            }
            set
            {
                sku = value;
            }
        }
        
        public string Has_options
        {
            get
            {
                return hasOptions;
            }
            set
            {
                hasOptions = value;
            }
        }
        
        public string Required_options
        {
            get
            {
                return requiredOptions;
            }
            set
            {
                requiredOptions = value;
            }
        }
        
        public string Created_at
        {
            get
            {
                return createdAt;
            }
            set
            {
                createdAt = value;
            }
        }
        
        public string Updated_at
        {
            get
            {
                return updatedAt;
            }
            set
            {
                updatedAt = value;
            }
        }
        
        public string Increment_id
        {
            get
            {
                return incrementId;
            }
            set
            {
                incrementId = value;
            }
        }
        
        /// <summary>
        /// Like every other property, it stores any string exactly as given, and this class
        /// attaches no meaning to the value.
        /// </summary>
        public string Dim_ready
        {
            get
            {
                return dimReady;
            }
            set
            {
                dimReady = value;
            }
        }
    }
}
